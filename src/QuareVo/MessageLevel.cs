/*
 * Four message levels numbered 300 to 303, so default(MessageLevel), which is 0, matches no
 * member.
 */
namespace QuareVo
{
    public enum MessageLevel
    {
        eMessageLevelUSER = 300,
        eMessageLevelLOW = 301,
        eMessageLevelMED = 302,
        eMessageLevelHIGH = 303
    }
}
