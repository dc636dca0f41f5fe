/*
 * Loads six fixed-name DBF tables from one folder into a DbfData, one typed list per table. Every
 * file is checked for before any is read. Each table then goes through the same reflection mapper,
 * which copies each DBF field into the same-named property of a new model object.
 */
using DbfDataReader;
using System.Reflection;

namespace TalmeZo.DataAdapters.DbfAdapter;

using System.Collections.Generic;
using System;

public class DbfDataFolderLoader
{
    public DbfData ReadFromFolder(string folder)
    {
        var result = new DbfData();

        // All six files must be present; because the check runs first, a partial folder throws
        // before any list is filled.
        if (File.Exists(Path.Combine(folder, "X_NOMENC.DBF")) 
            && File.Exists(Path.Combine(folder, "X_PARTEN.DBF"))
            && File.Exists(Path.Combine(folder, "XFACTURI.DBF"))
            && File.Exists(Path.Combine(folder, "XINFOROE.DBF"))
            && File.Exists(Path.Combine(folder, "XPOZFACT.DBF"))
            && File.Exists(Path.Combine(folder, "XEXPLPOZ.DBF")))
        {
            result.ProdusList = ReadTable<Models.Produs>(Path.Combine(folder, "X_NOMENC.DBF"));
            result.ClientList = ReadTable<Models.Client>(Path.Combine(folder, "X_PARTEN.DBF"));
            result.FacturaList = ReadTable<Models.Factura>(Path.Combine(folder, "XFACTURI.DBF"));
            result.BorderouList = ReadTable<Models.Borderou>(Path.Combine(folder, "XINFOROE.DBF"));
            result.PozitieFacturaList = ReadTable<Models.PozitieFactura>(Path.Combine(folder, "XPOZFACT.DBF"));
            result.ExplicatiePozitieList = ReadTable<Models.ExplicatiePozitie>(Path.Combine(folder, "XEXPLPOZ.DBF"));
        }
        else
        {
            throw new Exception("Missing one of the required files");
        }

        return result;
    }


    /// <summary>
    /// Field names are matched to properties ignoring case. A DBF field with no property aborts the
    /// whole read, while a property with no field keeps its initial value.
    /// </summary>
    private static List<T> ReadTable<T>(string dbfPath) where T : new()
    {
        // Records flagged as deleted in the DBF are not returned by Read.
        var options = new DbfDataReaderOptions
        {
            SkipDeletedRecords = true,
        };
        var resultList = new List<T>();
        var props = typeof(T).GetProperties(); // find all properties

        using var dbfDataReader = new DbfDataReader.DbfDataReader(dbfPath, options);
        while (dbfDataReader.Read())
        {
            var localEntry = new T();
            for (int i = 0; i < dbfDataReader.FieldCount; i++)
            {
                object value;
                var fieldName = dbfDataReader.GetName(i);
                var targetProperty = (props.FirstOrDefault(prop => prop.Name.Equals(fieldName, StringComparison.InvariantCultureIgnoreCase))) ?? throw new Exception($"DBF file {dbfPath} field {fieldName} has no matching property in target class");

                // A null in a non-nullable value-type column becomes that type's default, so a
                // null numeric read into a long property yields 0.
                if (dbfDataReader.IsDBNull(i) && targetProperty.PropertyType.IsValueType && Nullable.GetUnderlyingType(targetProperty.PropertyType) == null)
                {
                    //Handle Graceful mapping of DBNull -> non-nullable value properties
                    value = Activator.CreateInstance(targetProperty.PropertyType);
                }
                else
                {
                    value = dbfDataReader.GetValue(i);
                }
                var convertedValue = Convert.ChangeType(value, targetProperty.PropertyType);
                if(convertedValue is string convertedStringValue)
                {
                    // Character values are trimmed, so fixed-width padding does not reach the
                    // models or later comparisons such as TIPFACT == "P".
                    convertedValue = convertedStringValue.Trim();
                }
                targetProperty.SetValue(localEntry, convertedValue);
            }

            resultList.Add(localEntry);
        }

        return resultList;
    }
}
