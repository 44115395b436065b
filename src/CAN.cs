/*
 * Holds a named CAN entry with two group lists and an optional variable, keeping the caller's list
 * references as given.
 */
using System.Collections.Generic;

namespace Connect_configurator
{
    class CAN
    {
        public string canName;
        public Variable canVar;
        public List<Group> canGroupIO;
        public List<Group> canGroupCAN;

        public CAN(string _canName, List<Group> _canGroupIO, List<Group> _canGroupCAN, Variable _canVar = null)
        {
            canName = _canName;
            // Null when no variable is passed.
            canVar = _canVar;
            canGroupIO = _canGroupIO;
            canGroupCAN = _canGroupCAN;
        }
    }
}
