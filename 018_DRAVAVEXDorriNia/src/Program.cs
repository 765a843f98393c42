/*
 * Sets remoting leases to never expire, so the service's published object is not disconnected,
 * then hands one CDneSvc instance to the service controller.
 */
using System.ServiceProcess;
using System.Runtime.Remoting.Lifetime;

namespace DRAVAVEX.DorriNia
{
    static class Program
    {
        /// <summary>
        /// メイン エントリ ポイントです。
        /// </summary>
        static void Main()
        {
            //Remoting有効期限無制限
            LifetimeServices.LeaseTime = System.TimeSpan.Zero;
            LifetimeServices.RenewOnCallTime = System.TimeSpan.Zero;

            ServiceBase.Run(new ServiceBase[] 
            { 
                new CDneSvc() 
            });
        }
    }
}
