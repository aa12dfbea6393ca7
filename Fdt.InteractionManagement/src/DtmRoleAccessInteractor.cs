/*
 * Exposes eight views of an IDtmRoleAccess object, each fetched through a property interactor.
 * Every getter passes the property's name as a string literal and a lambda that reads the wrapped
 * object. The type subscribes to no events, so termination reaches only the interactors created
 * under it.
 */
using Fdt.Dtm;
using Fdt.Dtm.DataAccess;
using Fdt.Dtm.Functions;
using Fdt.Dtm.IO;
using Fdt.Dtm.Network;

namespace Fdt.InteractionManagement.Interactors
{
    /// <summary>
    /// Wraps IDtmRoleAccess; its disposal runs through the synchronous call interactor like any
    /// other method.
    /// </summary>
    class DtmRoleAccessInteractor : Interactor<IDtmRoleAccess>, IDtmRoleAccess
    {
        #region IDtmRoleAccess Members

        public IDeviceData DeviceData
        {
            // Each read asks the infrastructure service for a property interactor anew, and with
            // InfrastructureService that is a new PropertyInteractor. The lambda reads
            // WrappedObject only when it is invoked.
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("DeviceData", () => WrappedObject.DeviceData); }
        }

        public IInstanceData InstanceData
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("InstanceData", () => WrappedObject.InstanceData); }
        }

        public IFunction Functions
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("Functions", () => WrappedObject.Functions); }
        }

        public ICommandFunction CommandFunction
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("CommandFunction", () => WrappedObject.CommandFunction); }
        }

        public INetworkData NetworkData
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("NetworkData", () => WrappedObject.NetworkData); }
        }

        public IProcessData ProcessData
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("ProcessData", () => WrappedObject.ProcessData); }
        }

        public IComparison Comparison
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("Comparison", () => WrappedObject.Comparison); }
        }

        public IReporting Reporting
        {
            get { return InfrastructureService.CreatePropertyInteractor(this).PropertyGet("Reporting", () => WrappedObject.Reporting); }
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            // The method group WrappedObject.Dispose is bound to the wrapped object here, so
            // MethodCall disposes that object, not this interactor.
            InfrastructureService.CreateSynchronousCallInteractor(this).MethodCall(WrappedObject.Dispose);
        }
        #endregion

        protected override void AddEventHandlers()
        {
        }

        protected override void RemoveEventHandlers()
        {
        }
    }
}
