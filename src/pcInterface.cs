//the PC has one address like any interface, and a default gateway beside it
//See globals for the PC A1

namespace NetChallenge2014
{
    public class pcInterface : Interface
    {
        public string defaultGateway = "0.0.0.0";

        public pcInterface()
        {
        }

        public string getDefaultGateway()
        {
            return defaultGateway;
        }
    }
}
