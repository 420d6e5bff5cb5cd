/*
 * Extension methods that map user settings, and the workplace nested in them, between stored
 * models and client DTOs. The settings mappers call the workplace mappers for the nested object.
 * Each mapper returns null for null input, so a chain such as storage.Get(login).ToDto() yields
 * null rather than throwing.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Zwolnienia.API.Presentation;
using FENLEVIA.Zwolnienia.Backend.Storage.Model;

namespace FENLEVIA.Zwolnienia.Backend.Storage
{
    /// <summary>
    /// Between the stored settings record and the settings the client sees.
    /// </summary>
    public static class UserSettingsConverter
    {
        public static UserSettings ToModel(this UserSettingsDto dto)
        {
            // A null DTO gives a null model, so callers can pass an absent DTO straight through.
            if (dto == null)
            {
                return null;
            }

            return new UserSettings()
            {
                Username = dto.Username,
                IsPsychiatrist = dto.IsPsychiatrist,
                Workplace = dto.Workplace.ToModel()
            };
        }

        public static UserSettingsDto ToDto(this UserSettings model)
        {
            // Because this is an extension method, it also runs on a null receiver; that case is
            // what lets callers use ?? on the result.
            if (model == null)
            {
                return null;
            }

            return new UserSettingsDto()
            {
                Username = model.Username,
                IsPsychiatrist = model.IsPsychiatrist,
                Workplace = model.Workplace.ToDto()
            };
        }

        public static Workplace ToModel(this ZusWorkplaceDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Fields are copied one by one by name. A field added to either type is not carried
            // over unless it is added here.
            return new Workplace()
            {
                Name = dto.Name,
                Nip = dto.Nip,
                Email = dto.Email,
                Fax = dto.Fax,
                Phone = dto.Phone,
                Street = dto.Street,
                HouseNo = dto.HouseNo,
                FlatNo = dto.FlatNo,
                PostalCode = dto.PostalCode,
                City = dto.City
            };
        }

        public static ZusWorkplaceDto ToDto(this Workplace model)
        {
            if (model == null)
            {
                return null;
            }

            // The values go in by position and are all strings. An order that differs from the
            // constructor's would still compile and would silently swap fields.
            return new ZusWorkplaceDto(model.Name, model.Nip, model.Email, model.Fax, model.Phone,
                model.Street, model.HouseNo, model.FlatNo, model.PostalCode, model.City);
        }
    }
}
