/*
 * Holds a display text and an attached value for a list entry. ToString returns the text, and the
 * one-argument constructor also uses that text as the value.
 */
namespace SmartKeyTool.Help
{
    public class ComboBoxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }
        
        public ComboBoxItem(string text)
        {
            Text = text;
            Value = text;
        }

        public ComboBoxItem(string text, object value)
        {
            Text = text;
            Value = value;
        }	
	
        public override string ToString() 
        {
            return Text;
        }
    }
}
