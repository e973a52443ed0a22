//the numbers of the CLI modes in Router.currentNode that the challenges look for

namespace NetChallenge2014
{
    public enum nodes
    {
        privExec = 3,
        cfg = 4
    }
}
