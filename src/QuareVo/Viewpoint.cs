/*
 * Five viewpoints numbered 200 to 204, so default(Viewpoint), which is 0, matches no member.
 */
namespace QuareVo
{
    public enum Viewpoint
    {
        eViewpointTL = 200,
        eViewpointTR = 201,
        eViewpointBL = 202,
        eViewpointBR = 203,
        eViewpointUSER = 204
    }
}
