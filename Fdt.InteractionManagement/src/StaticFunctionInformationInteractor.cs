/*
 * Wraps an IStaticFunctionInformation object so that GetStaticFunctions runs as a synchronous call
 * through a new call interactor; the type is passed in and the wrapped result comes back
 * unchanged.
 */
namespace Fdt.InteractionManagement.Interactors
{
    class StaticFunctionInformationInteractor : Interactor<Fdt.Dtm.Functions.IStaticFunctionInformation>, Fdt.Dtm.Functions.IStaticFunctionInformation
    {
        #region IStaticFunctionInformation Members

        public Fdt.Dtm.Functions.StaticFunctionInfo GetStaticFunctions(Fdt.Dtm.TypeInfo type)
        {
            return InfrastructureService.CreateSynchronousCallInteractor(this).MethodCall<Fdt.Dtm.TypeInfo, Fdt.Dtm.Functions.StaticFunctionInfo>(WrappedObject.GetStaticFunctions, type);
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
