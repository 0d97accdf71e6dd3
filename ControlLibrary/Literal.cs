/*
 * Holds a single Name string that stays null until set; the class has no other state or behaviour.
 */
namespace ControlLibrary
{
    public class Literal
    {
        private string m_Name;

        public Literal()
        {}

        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

    }
}
