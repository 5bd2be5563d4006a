/*
 * Declares two internal classes whose only member is an empty constructor.
 */
namespace vc.cppcli.modopts.h
{
internal class IsChar16_t { public IsChar16_t() {} }
internal class IsChar32_t { public IsChar32_t() {} }
}
