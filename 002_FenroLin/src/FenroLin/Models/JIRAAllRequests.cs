/*
 * Holds no properties or logic beyond an empty constructor.
 */
namespace FenroLin.Models
{
    public class JIRAAllRequests
    {
        
       
        public JIRAAllRequests()
        {
        }
   }
}
