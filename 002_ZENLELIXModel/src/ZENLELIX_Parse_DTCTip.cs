/*
 * Pairs a Value string with a Description string. The Value setter writes this.value because the
 * setter's implicit parameter is also named value.
 */
namespace ZENLELIX.Model 
{
    public class ZENLELIX_Parse_DTCTip
    {
       
        private string value;
        private string description;

        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

    }
}
