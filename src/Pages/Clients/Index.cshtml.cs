/*
 * Handles GET for the Clients page, supplying no model data.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace solratro.web.Pages.Clients
{
    public class IndexModel : PageModel
    {
        public void OnGet()
        {
        }
    }
}
