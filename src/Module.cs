using System.Windows.Forms;

namespace PinSetup2
{
    /// <summary>
    /// Derives from TreeView, so each Module is a full Windows Forms control and not just a data
    /// holder.
    /// </summary>
    public class Module : TreeView
    {
        int moduleId;
        bool[] ModulePinsUsed;
        int Number_Of_Instances;

        public Module(int id)
        {
            initialize(id);
        }

        /// <summary>
        /// The parameterless constructor gives the module id 0.
        /// </summary>
        public Module()
        {
            initialize(0);
        }

        #region Member_Methods
        /// <summary>
        /// Public, so calling it again on a live module replaces the id and resets the instance
        /// count to zero.
        /// </summary>
        public void initialize(int id)
        {
            moduleId = id;
            Number_Of_Instances = 0;
        }

        public int getId()
        {
            return moduleId;
        }

        /// <summary>
        /// Method used to increment number of instances of this module used
        /// at once.  An example of this would be the timer.  A device with multiple timers
        /// could make use of this function in order to introduce ports to count the number of
        /// timers used.
        /// </summary>
        public void incrementPeripheralInstances()
        {
            Number_Of_Instances++;
        }

        /// <summary>
        /// Method used to decrement number of instances of this module used
        /// at once.  An example of this would be the timer.  A device with multiple timers
        /// could make use of this function in order to introduce ports to count the number of
        /// timers used.
        /// </summary>
        public void decrementPeripheralInstances()
        {
            // No lower bound is checked: each call must follow a matching increment, or the count
            // drops below zero.
            Number_Of_Instances--;
        }

        /// <summary>
        /// Accessor method used to return the number of instances of a particular peripheral
        /// exist
        /// </summary>
        /// <returns>number of this instance in use</returns>
        public int getNumberInstances()
        {
            return Number_Of_Instances;
        }
        #endregion Member_Methods
    }
}
