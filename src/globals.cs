//The devices that the forms and the CLI nodes share: Router A-C, the switch and the PC A1
//currentRouter is the device that the console talks to

namespace NetChallenge2014
{
    public class globals
    {
        public Router RouterA = new Router();
        public Router RouterB = new Router();
        public Router RouterC = new Router();
        public Router Switch = new Router();
        public Router currentRouter;
        public pcInterface A1 = new pcInterface();

        public globals()
        {
            RouterA.routerPrivateName = "Router A";
            RouterB.routerPrivateName = "Router B";
            RouterC.routerPrivateName = "Router C";
            Switch.routerPrivateName = "Switch";
            Switch.hostname = "Switch";
            currentRouter = RouterA;
        }
    }
}
