//the serial interface has a few more properties than a basic address, this is to accomodate as much as we can
//See node6ConfigIf to see the relevent properties

namespace NetChallenge2014
{
    /// <summary>
    /// The clockrate command reaches this type only through an as cast on the current interface.
    /// </summary>
    public class serialInterface : Interface
    {
        /// <summary>
        /// Set from the parsed clockrate argument, with no range check.
        /// </summary>
        public int clockspeed;

        public serialInterface()
        {
        }
    }
}
