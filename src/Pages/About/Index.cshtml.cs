/*
 * Serves the About page on GET without loading any data.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace solratro.web.Pages.About
{
    public class IndexModel : PageModel
    {
        public void OnGet()
        {
        }
    }
}
