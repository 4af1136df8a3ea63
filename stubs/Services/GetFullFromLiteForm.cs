// Stand-in for the maker's purchase dialog of the lite edition: upgrade text and buy link, no
// payment (see GetFullForm).
namespace Commons.GUI.InfoForms
{
    public class GetFullFromLiteForm : GetFullForm
    {
        public GetFullFromLiteForm()
            : base("LabelGetFullFromLite", "GetFullFromLiteText")
        {
        }
    }
}
