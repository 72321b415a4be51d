/*
 * Event data carrying a section, name, text and value for a property about to change. The base
 * CancelEventArgs lets handlers cancel the change.
 */
using System.ComponentModel;

namespace IronXL.Extensions
{
    internal sealed class YamlPropertyChangingEventArgs : CancelEventArgs
	{
        private string name;
		
		private string section;
		
		private string text;
		
		private object value;
		
		public YamlPropertyChangingEventArgs
		(
            string section,
			string name,
			string text,
			object value,
			bool cancel
		)
		: base( cancel )
		{
			this.section = section;
			this.text = text;
			this.value = value;
			this.name = name;
		}
		
		public object Value
		{
			get { return value; }
		}

        public string Name
        {
            get { return name; }
        }
		
		public string Section
		{
			get { return section; }
		}
		
		public string Text
		{
			get { return text; }
		}
	}
}
