using System;

//An interface of a device: a FastEthernet port, a serial port or a vlan, with its ip address and subnet mask
//See serialInterface for the clock speed of the serial ports

namespace NetChallenge2014
{
    public class Interface
    {
        public string privateName;
        public string vlanName;
        public string vlanNum;
        public string ports;
        //every interface is shut down until "no shut"
        public bool shut = true;
        //the four numbers of the ip address, all 0 while unassigned
        public int[] ipOctets = new int[4];
        public int[] subnetOctets = new int[4];

        public Interface()
        {
        }

        public string getIp()
        {
            return String.Join(".", ipOctets);
        }

        public string getSubnet()
        {
            return String.Join(".", subnetOctets);
        }

        //0: both stored, 1: the ip address is not valid, 2: the subnet mask is not valid
        public int convertIpAddress(string ip, string mask)
        {
            int[] ipNumbers = toOctets(ip);
            if (ipNumbers == null)
                return 1;
            int[] maskNumbers = toOctets(mask);
            if (maskNumbers == null)
                return 2;
            ipOctets = ipNumbers;
            subnetOctets = maskNumbers;
            return 0;
        }

        //four numbers 0-255 seperated by dots, else null
        private int[] toOctets(string address)
        {
            string[] parts = address.Split('.');
            if (parts.Length != 4)
                return null;
            int[] octets = new int[4];
            for (int i = 0; i < 4; i++)
            {
                if (!int.TryParse(parts[i], out octets[i]) || octets[i] < 0 || octets[i] > 255)
                    return null;
            }
            return octets;
        }
    }
}
