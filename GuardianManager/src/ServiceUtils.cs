/*
 * Controls a Windows service by name through ServiceController, blocking until the requested state
 * is reached or the timeout passes. Every method logs an exception with NLog and rethrows it, and
 * the controller is disposed when the method exits, including on the rethrow path.
 */
using NLog;
using System;
using System.ServiceProcess;

namespace GuardianManager
{
	public static class ServiceUtils
	{
        public static void RestartService(string serviceName, int timeoutMilliseconds)
        {
            using ServiceController service = new ServiceController(serviceName);
            try
            {
                int startTicks = Environment.TickCount;
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                // WaitForStatus throws System.ServiceProcess.TimeoutException if the state is not
                // reached in time. Stop throws if the service is already stopped, so a stopped
                // service is only started.
                if (service.Status != ServiceControllerStatus.Stopped)
                {
                    service.Stop();
                    service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }

                // count the rest of the timeout
                int stoppedTicks = Environment.TickCount;
                // The stop and start share one budget. With timeoutMilliseconds 30000 and a stop
                // taking 12000 ms, the start wait gets 18000 ms. Subtracting TickCount values
                // stays correct across its wraparound because int arithmetic is unchecked by
                // default.
                timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds - (stoppedTicks - startTicks));

                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch (Exception ex)
            {
                Logger logger = LogManager.GetCurrentClassLogger();
                logger.Error(ex.Message);
                logger.Error(ex.StackTrace);

                throw;
            }
        }

        public static void StartService(string serviceName, int timeoutMilliseconds)
        {
            using ServiceController service = new ServiceController(serviceName);
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);
                // Unlike RestartService, Status is not checked first, so an exception Start raises
                // for a service that is already running is logged and rethrown.
                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch (Exception ex)
            {
                Logger logger = LogManager.GetCurrentClassLogger();
                logger.Error(ex.Message);
                logger.Error(ex.StackTrace);
                throw;
            }
        }

        public static void StopService(string serviceName, int timeoutMilliseconds)
        {
            using ServiceController service = new ServiceController(serviceName);
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                // Likewise Stop is called whatever the current state, so an already stopped
                // service makes this method throw rather than return at once.
                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
            }
            catch (Exception ex)
            {
                Logger logger = LogManager.GetCurrentClassLogger();
                logger.Error(ex.Message);
                logger.Error(ex.StackTrace);
                throw;
            }
        }
    }
}
