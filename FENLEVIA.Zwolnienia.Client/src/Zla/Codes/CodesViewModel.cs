/*
 * Tracks five leave-code flags, A to E, and exposes them as an ordered array and as a display
 * string joined with " / ". Every setter calls ValidateCount, which allows at most four flags by
 * clearing E and then refreshes CodesDisplay. Flags can be loaded from a LeaveCode array at
 * construction. A and D can also be prefilled from a provider queried with a code, a start date
 * and an insured person.
 */
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Zla.Codes
{
 public class CodesViewModel : ValidatingViewModel
 {
  private bool _A;
  private bool _B;
  private bool _C;
  private bool _D;
  private bool _E;

  private readonly ICodesForIcd10Provider _codeSuggestionsProvider;


  public bool A
  {
   get => _A;
   set
   {
    if (_A != value)
    {
     _A = value;
     ValidateCount();
     NotifyOfPropertyChange(() => A);
    }
   }
  }
  public bool B
  {
   get => _B;
   set
   {
    if (_B != value)
    {
     _B = value;
     ValidateCount();
     NotifyOfPropertyChange(() => B);
    }
   }
  }
  public bool C
  {
   get => _C;
   set
   {
    if (_C != value)
    {
     _C = value;
     ValidateCount();
     NotifyOfPropertyChange(() => C);
    }
   }
  }
  public bool D
  {
   get => _D;
   set
   {
    if (_D != value)
    {
     _D = value;
     ValidateCount();
     NotifyOfPropertyChange(() => D);
    }
   }
  }
  public bool E
  {
   get => _E;
   set
   {
    if (_E != value)
    {
     _E = value;
     ValidateCount();
     NotifyOfPropertyChange(() => E);
    }
   }
  }
  public string CodesDisplay => GetCodesString();
  public CodesViewModel(BaseInjectionParameters p, ICodesForIcd10Provider codeSuggestionsProvider, LeaveCode[] codes = null, Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
  {
   _codeSuggestionsProvider = codeSuggestionsProvider;
   if (codes != null)
   {
    SetCodes(codes);
   }
  }

  private void ValidateCount()
  {
   // The count exceeds four only when all five flags are on. E is then cleared through its setter,
   // which re-enters this method with four flags and stops. For example, with A to D checked,
   // checking E turns it straight back off.
   if (YieldCodes().Count() > 4)
   {
    E = false;
   }
   NotifyOfPropertyChange(() => CodesDisplay);
  }

  public async Task TrySuggestCodesAsync(Valsatra.Model.Common.ZusInsuredPerson insured, DateTime from, string code)
  {
   var c = await _e.ExecuteAsync(() => _codeSuggestionsProvider.Get(code, from, insured));
   // A null result leaves every flag unchanged.
   if (c == null)
   {
    return;
   }
   if (c.CodeA.HasValue)
   { 
     // Only A and D are taken from the suggestion, and only when the provider returns a value for
     // them. The fields are written directly, bypassing the setters and ValidateCount, and
     // OnSet(true) then runs once.
     _A = c.CodeA.Value;
   }
   if (c.CodeD.HasValue)
   {
     _D = c.CodeD.Value;
   }
   OnSet(true);
  }


  private void SetCodes(LeaveCode[] codes, bool performValidation = false)
  {
   // Comparing with true turns a null array into all-false flags. Duplicate entries have no extra
   // effect.
   _A = codes?.Contains(LeaveCode.A) == true;
   _B = codes?.Contains(LeaveCode.B) == true;
   _C = codes?.Contains(LeaveCode.C) == true;
   _D = codes?.Contains(LeaveCode.D) == true;
   _E = codes?.Contains(LeaveCode.E) == true;
   OnSet(performValidation);
  }
  public LeaveCode[] Get()
  {
   return YieldCodes().ToArray();
  }
  /// <summary>
  /// The output order is fixed at A to E whatever the input order. For example, codes [D, A] give
  /// Get() = [A, D] and CodesDisplay "A / D".
  /// </summary>
  private IEnumerable<LeaveCode> YieldCodes()
  {
   if (A)
    yield return LeaveCode.A;
   if (B)
    yield return LeaveCode.B;
   if (C)
    yield return LeaveCode.C;
   if (D)
    yield return LeaveCode.D;
   if (E)
    yield return LeaveCode.E;
  }
  private string GetCodesString() => string.Join(" / ", YieldCodes());
 }
}
