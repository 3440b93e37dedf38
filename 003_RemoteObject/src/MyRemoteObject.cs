/*
 * Offers integer sum, difference and product on an object that remote clients reach through a
 * proxy, not a copy.
 */
using System;

namespace RemoteObject
{
    public class MyRemoteObject : MarshalByRefObject
    {
        public int AddForTcpTest(int a, int b)
        {
            return a + b;
        }

        public int MinusForHttpTest(int a, int b)
        {
            return a - b;
        }

        public int MultipleForIpcTest(int a, int b)
        {
            return a * b;
        }
    }
}
