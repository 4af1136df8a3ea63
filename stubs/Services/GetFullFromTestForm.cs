// Stand-in for the maker's purchase dialog of the test edition: upgrade text and buy link, no
// payment (see GetFullForm).
namespace Commons.GUI.InfoForms
{
    public class GetFullFromTestForm : GetFullForm
    {
        public GetFullFromTestForm()
            : base("LabelGetFullFromTest", "GetFullFromTestText")
        {
        }
    }
}
