/*
 * Turns an enum value into display text by reading the DescriptionAttribute on the matching enum
 * member through reflection, falling back to the member name.
 */
using System;
using System.Reflection;
using System.ComponentModel;

namespace dalmera.ENTIDADE.API.Util
{
    public static class entidadeAPIEnumExtensionMethodsUtil
    {
        //Retorna a descrição do enum
        public static string GetDescription(this Enum GenericEnum)
        {
            MemberInfo[] memberInfo = GenericEnum.GetType().GetMember(GenericEnum.ToString());
            if (memberInfo != null && memberInfo.Length > 0)
            {
                object[] _Attribs = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (_Attribs != null && _Attribs.Length > 0)
                {
                    return ((DescriptionAttribute)_Attribs[0]).Description;
                }
            }
            // Also reached for undefined or combined flag values: ToString then gives a number or
            // a comma list, which matches no member, so that text is returned.
            return GenericEnum.ToString();
        }
    }
}
