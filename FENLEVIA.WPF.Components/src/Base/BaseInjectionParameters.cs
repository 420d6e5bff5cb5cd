/*
 * Bundles the error handler factory, navigator and validator factory so base view models take one
 * constructor argument; the values are set once and never reassigned.
 */
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.WPF.Components.Base
{
    public class BaseInjectionParameters
    {
        public IErrorHandlerFactory ErrorHandlerFactory { get; }
        public INavigator Navigator { get; }
        public IValidatorFactory ValidatorFactory { get; }

        public BaseInjectionParameters(IErrorHandlerFactory errorHandlerFactory, INavigator navigator, IValidatorFactory validatorFactory)
        {
            ErrorHandlerFactory = errorHandlerFactory;
            Navigator = navigator;
            ValidatorFactory = validatorFactory;
        }
    }
}
