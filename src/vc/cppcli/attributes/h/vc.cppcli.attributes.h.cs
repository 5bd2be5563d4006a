/*
 * Declares an assembly attribute that may repeat; its constructor stores nothing of its string
 * argument.
 */
namespace vc.cppcli.attributes.h
{
using System;

[AttributeUsage(AttributeTargets.Assembly, AllowMultiple=true)]
internal class CppInlineNamespaceAttribute : Attribute {
	public CppInlineNamespaceAttribute(string inline_namespace_name) {}
}
}
