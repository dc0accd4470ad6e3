/*
 * One-method contract that hands implementers an AuthorityIntegration together with an IContext.
 */
namespace CaltaFen.Framework
{
    using com.miletra.authority.impl;
    using CaltaFen.Nep;

    public interface IResIntegrateRegist
    {
        void IntegrateRegist(AuthorityIntegration integration, IContext context);
    }
}
