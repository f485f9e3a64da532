/*
 * Backs the Contact page; GET sets no model data.
 */
using solratro.web.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace solratro.web.Pages.Contact
{
    public class IndexModel : PageModel
    {
        /// <summary>
        /// Bound only on non-GET requests, so null inside OnGet.
        /// </summary>
        [BindProperty]
        public EnquiryModel Enquiry { get; set; }
        public void OnGet()
        {
        }
    }
}
