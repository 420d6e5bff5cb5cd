/*
 * Holds one flag for the additional-data section, saying whether information is not to be sent to
 * the payer; HasData simply mirrors that flag.
 */
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Base;
using System;
using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.Client.Zla.AdditionalData
{
 public class AdditionalDataViewModel : ValidatingViewModel
 {
  private bool _DontSendInfoToPayer;

  public bool HasData => DontSendInfoToPayer;
  
  public bool DontSendInfoToPayer
  {
   get => _DontSendInfoToPayer;
   set
   {
    if (_DontSendInfoToPayer != value)
    {
     _DontSendInfoToPayer = value;
     NotifyOfPropertyChange(() => DontSendInfoToPayer);
     // HasData is derived from the flag, so bindings on it are refreshed only through this
     // explicit notification.
     NotifyOfPropertyChange(() => HasData);
    }
   }
  }

  public AdditionalDataViewModel(BaseInjectionParameters p, bool dontSendInfoToPayer = false, Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
  {
   // The constructor writes the field directly, so no change notifications fire while the object
   // is being built.
   _DontSendInfoToPayer = dontSendInfoToPayer;
  }
 }
}
