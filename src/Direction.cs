/*
 * Enums: Direction's values are the signs +1 and -1; CheckBoxType names two checks.
 */
namespace RenameMe
{
    public enum Direction { Forward = 1, Back = -1 }

    public enum CheckBoxType { MetadataNameCheck, ForceToChangeFileTimestamp }
}
