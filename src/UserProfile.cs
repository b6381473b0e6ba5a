/*
 * Holds a user's name, fixed at construction and read-only afterwards; saved as part of UserData.
 */
using System;

namespace Ovulation.Predict
{
    [Serializable]
    public class UserProfile
    {
        string m_name;

        public UserProfile(string name)
        {
            m_name = name ;
        }
        public string Name
        {
            get
            {
                return m_name;
            }
        }
    }
}
