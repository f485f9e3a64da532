using System.ComponentModel.DataAnnotations;

namespace solratro.web.Models;
public class EnquiryModel
{
    [Required(AllowEmptyStrings = false, ErrorMessage = "Enter your name")]
    [StringLength(maximumLength: 100, MinimumLength = 4)]
    public required string Name { get; set; }


    /// <summary>
    /// Only ten digits pass, such as "(123) 456-7890" or "123.456.7890"; a country code fails.
    /// </summary>
    [Required(AllowEmptyStrings = false, ErrorMessage = "Enter your contact number")]
    [DataType(DataType.PhoneNumber, ErrorMessage = "Please provide correct contact number!")]
    [RegularExpression(@"^\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})$",
    ErrorMessage = "Entered phone format is not valid.")]
    public required string ContactNumber { get; set; }

    /// <summary>
    /// Not required; StringLength skips null, so an omitted email passes, but one that is given
    /// must be an email address of 10–150 characters.
    /// </summary>
    [EmailAddress(ErrorMessage = "Your email address is incorrect!")]
    [StringLength(maximumLength: 150, MinimumLength = 10)]
    public string Email { get; set; }

    [Required(AllowEmptyStrings = false, ErrorMessage = "Please provide short description of your requirement")]
    [StringLength(maximumLength: 200, MinimumLength = 4)]
    public string Subject { get; set; }

    [StringLength(maximumLength: 500, MinimumLength = 2)]
    public string Message { get; set; }
}
