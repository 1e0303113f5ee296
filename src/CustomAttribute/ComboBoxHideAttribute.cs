/*
 * Declares an empty attribute that carries no data or behaviour.
 */
using System;

namespace KLicenCommon.CustomAttribute
{
    public class ComboBoxHideAttribute : Attribute
    {
    }
}
