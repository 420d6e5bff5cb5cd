/*
 * Factory contract for PhysicianViewModel in which the ZlaPhysicianDto and KedPhysician arguments
 * are declared non-nullable and only the change callback is optional.
 */
using System;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Zla.Physician;

public interface IPhysicianViewModelFactory : IFactory
{
    PhysicianViewModel Create(ZlaPhysicianDto dto, KedPhysician physician, Action? onValidatedValuesChanged = null);
}
