/*
 * Factory contract for PwdlViewModel, optionally given a KedMedicalSubject and a callback for
 * changes to validated values.
 */
using System;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Zla.Pwdl;

public interface IPwdlViewModelFactory : IFactory
{
    PwdlViewModel Create(KedMedicalSubject? subject = null, Action? onValidatedValuesChanged = null);
}
