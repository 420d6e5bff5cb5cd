/*
 * Holds optional caretaker details, a relativity degree and a birth date, which are required
 * together once either one is filled in. Setting either value turns HasData on, and the
 * Conditional attributes tie the not-null rules to HasData. Each setter revalidates both
 * properties, because a change to one alters whether the other is required. Get returns null when
 * neither value is set.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Validation.API.Attributes;
using System;
using System.Threading.Tasks;
using FENLEVIA.Common.Helpers;

namespace FENLEVIA.Zwolnienia.Client.Zla.Caretaker
{
 public class CaretakerViewModel : ValidatingViewModel
 {
  private RelativityDegree? _Relativity;
  private DateTime? _BirthDate;

  public bool HasData => Relativity != null || BirthDate != null;


  [Conditional(nameof(HasData), typeof(NotNullAttribute))]
  public RelativityDegree? Relativity
  { 
   get => _Relativity;
   set
   {
    if (_Relativity != value)
    {
     _Relativity = value;
     NotifyOfValidatedPropertyChange(() => Relativity);
     // Both properties are revalidated here. For example, setting Relativity while BirthDate is
     // null makes HasData true, which changes the rule applied to BirthDate.
     NotifyOfValidatedPropertyChange(() => BirthDate);
     NotifyOfPropertyChange(() => HasData);
    }
   }
  }
  [Conditional(nameof(HasData), typeof(NotNullAttribute))]
  public DateTime? BirthDate
  { 
   get => _BirthDate;
   set
   {
    if (_BirthDate != value)
    {
     _BirthDate = value;
     NotifyOfValidatedPropertyChange(() => Relativity);
     NotifyOfValidatedPropertyChange(() => BirthDate);
     NotifyOfPropertyChange(() => HasData);
    }
   }
  }

  public RelativityDegree[] RelativityOptions { get; } = EnumHelper.GetValues<RelativityDegree>();

  public CaretakerViewModel( BaseInjectionParameters p,ZlaCaretakerDto dto = null, KedCaretaker caretaker = null, Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
  {
   if (dto != null)
    Set(dto, false);
   if (caretaker != null)
    Set(caretaker, false);
  }

  /// <summary>
  /// The value is cleared through the property, so validation and HasData notifications still fire.
  /// The method awaits nothing.
  /// </summary>
  public async Task ClearRelativityDegree()
  {
   Relativity = null;
  }
  
  private void Set(ZlaCaretakerDto dto, bool performValidation = true)
  {
   _Relativity = dto?.Relativity;
   // .Date drops the time of day, so a birth date of 14:30 is stored as midnight of the same day.
   _BirthDate = dto?.BirthDate?.Date;

   OnSet(performValidation);
  }
  private void Set(KedCaretaker caretaker, bool performValidation = true)
  {
   _Relativity = caretaker?.Relativity;
   _BirthDate = caretaker?.BirthDate?.Date;
   
   OnSet(performValidation);
  }
  public KedCaretaker Get()
  {
   if (!HasData)
   {
    return null;
   }
   
   // BirthDate is wrapped in a ZusDate only when it has a value; otherwise null is passed for it.
   return new KedCaretaker(Relativity, BirthDate.HasValue ? new ZusDate(BirthDate.Value) : null);
  }
   
   
 }
}
