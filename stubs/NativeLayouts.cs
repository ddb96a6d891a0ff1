// Stand-in for the host's native core: the layouts of its C++ types, as opaque blocks of
// the sizes their names give (8 bytes where the name gives none).
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    public struct _Container_base0 { long _0; }
    /// <summary>
    /// The MSVC library's _Ignore, the type of std::ignore, is an empty struct, while this stub
    /// gives it 8 bytes.
    /// </summary>
    public struct _Ignore { long _0; }
    /// <summary>
    /// The MSVC library's _Iterator_base0 is an empty struct of 1 byte in C++, while this stub
    /// gives it 8.
    /// </summary>
    public struct _Iterator_base0 { long _0; }
    public struct _System_error { long _0; }
    public struct aab { long _0; }
    public struct aad { long _0; }
    public struct aaf { long _0; }
    public struct aah { long _0; }
    public struct aai { long _0; }
    public struct aak { long _0; }
    public struct aal { long _0; }
    public struct aam { long _0; }
    public struct aan { long _0; }
    public struct aao { long _0; }
    public struct aap { long _0; }
    public struct aaq { long _0; }
    public struct abq { long _0; }
    public struct abr { long _0; }
    public struct abs { long _0; }
    public struct abt { long _0; }
    public struct abu { long _0; }
    public struct abv { long _0; }
    public struct abw { long _0; }
    public struct abx { long _0; }
    public struct aby { long _0; }
    public struct abz { long _0; }
    public struct aca { long _0; }
    public struct acb { long _0; }
    public struct acc { long _0; }
    public struct acd { long _0; }
    public struct ace { long _0; }
    public struct acf { long _0; }
    public struct acg { long _0; }
    public struct acl { long _0; }
    public struct acp { long _0; }
    public struct acq { long _0; }
    public struct acs { long _0; }
    public struct acv { long _0; }
    public struct aeu { long _0; }
    public struct aew { long _0; }
    public struct afa { long _0; }
    public struct afb { long _0; }
    public struct afn { long _0; }
    public struct afo { long _0; }
    public struct afu { long _0; }
    public struct afv { long _0; }
    public struct afw { long _0; }
    public struct afx { long _0; }
    public struct agk { long _0; }
    public struct agn { long _0; }
    public struct agw { long _0; }
    public struct ahc { long _0; }
    public struct ahd { long _0; }
    public struct ahy { long _0; }
    public struct aif { long _0; }
    public struct aig { long _0; }
    public struct aij { long _0; }
    public struct ail { long _0; }
    public struct aim { long _0; }
    public struct ain { long _0; }
    public struct aio { long _0; }
    public struct aiq { long _0; }
    public struct air { long _0; }
    public struct aiv { long _0; }
    public struct aix { long _0; }
    public struct amz { long _0; }
    public struct ana { long _0; }
    public struct anb { long _0; }
    public struct aof { long _0; }
    public struct aoj { long _0; }
    public struct aor { long _0; }
    public struct aot { long _0; }
    public struct aov { long _0; }
    public struct aow { long _0; }
    public struct ape { long _0; }
    public struct apg { long _0; }
    public struct aph { long _0; }
    public struct apm { long _0; }
    public struct apz { long _0; }
    public struct aqa { long _0; }
    public struct aqe { long _0; }
    public struct aqj { long _0; }
    public struct aqk { long _0; }
    public struct aqn { long _0; }
    public struct arb { long _0; }
    public struct are { long _0; }
    public struct arf { long _0; }
    public struct arg { long _0; }
    public struct arh { long _0; }
    public struct arj { long _0; }
    public struct arm { long _0; }
    public struct arn { long _0; }
    public struct aro { long _0; }
    public struct arp { long _0; }
    public struct arq { long _0; }
    public struct arr { long _0; }
    public struct aru { long _0; }
    public struct arv { long _0; }
    public struct ary { long _0; }
    public struct arz { long _0; }
    public struct asb { long _0; }
    public struct asd { long _0; }
    public struct asf { long _0; }
    public struct asg { long _0; }
    public struct ash { long _0; }
    public struct asi { long _0; }
    public struct ask { long _0; }
    public struct asl { long _0; }
    public struct asm { long _0; }
    public struct asn { long _0; }
    public struct asp { long _0; }
    public struct asq { long _0; }
    public struct ast { long _0; }
    public struct asu { long _0; }
    public struct asw { long _0; }
    public struct atc { long _0; }
    public struct atg { long _0; }
    public struct atj { long _0; }
    public struct atk { long _0; }
    public struct atn { long _0; }
    public struct be { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized001 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized003 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized004 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized005 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized006 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized007 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized010 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized012 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized013 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized015 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized016 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized018 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized060 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized061 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized062 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized064 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized065 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized066 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized067 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized068 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized069 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized070 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized071 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized072 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized073 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized074 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized075 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized076 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized077 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized078 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized080 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized081 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized082 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized083 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized084 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized087 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized089 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized090 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized091 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized092 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized093 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized094 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized095 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized096 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized097 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized098 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized099 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized100 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized101 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized103 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct Block16Sized104 { long _0; }
    public struct Block8Sized004 { long _0; }
    public struct Block8Sized007 { long _0; }
    public struct Block8Sized008 { long _0; }
    public struct Block8Sized009 { long _0; }
    public struct Block8Sized010 { long _0; }
    public struct Block8Sized011 { long _0; }
    public struct Block8Sized012 { long _0; }
    public struct Block8Sized013 { long _0; }
    public struct Block8Sized014 { long _0; }
    public struct Block8Sized015 { long _0; }
    public struct Block8Sized016 { long _0; }
    public struct Block8Sized017 { long _0; }
    public struct Block8Sized018 { long _0; }
    public struct Block8Sized019 { long _0; }
    public struct Block8Sized020 { long _0; }
    public struct Block8Sized021 { long _0; }
    public struct Block8Sized022 { long _0; }
    public struct Block8Sized023 { long _0; }
    public struct Block8Sized024 { long _0; }
    public struct Block8Sized025 { long _0; }
    public struct Block8Sized026 { long _0; }
    public struct Block8Sized027 { long _0; }
    public struct Block8Sized028 { long _0; }
    public struct Block8Sized030 { long _0; }
    public struct bt { long _0; }
    public struct cd { long _0; }
    public struct ce { long _0; }
    public struct cf { long _0; }
    public struct cg { long _0; }
    public struct ch { long _0; }
    public struct ci { long _0; }
    public struct cj { long _0; }
    public struct ck { long _0; }
    public struct cl { long _0; }
    public struct cm { long _0; }
    public struct cy { long _0; }
    public struct cz { long _0; }
    public struct db { long _0; }
    public struct de { long _0; }
    public struct df { long _0; }
    public struct dk { long _0; }
    public struct dn { long _0; }
    public struct dp { long _0; }
    public struct dq { long _0; }
    public struct dz { long _0; }
    public struct ef { long _0; }
    public struct eg { long _0; }
    public struct eh { long _0; }
    public struct ei { long _0; }
    public struct ek { long _0; }
    public struct el { long _0; }
    public struct en { long _0; }
    public struct eo { long _0; }
    public struct ep { long _0; }
    public struct eq { long _0; }
    public struct er { long _0; }
    public struct es { long _0; }
    /// <summary>
    /// std::exception in MSVC holds a vtable pointer plus its message data, so on a 64-bit build it
    /// is larger than the 8 bytes this stub reserves.
    /// </summary>
    public struct exception { long _0; }
    public struct ey { long _0; }
    public struct fd { long _0; }
    public struct fe { long _0; }
    public struct fh { long _0; }
    public struct fi { long _0; }
    public struct fj { long _0; }
    public struct fk { long _0; }
    public struct fl { long _0; }
    public struct fm { long _0; }
    public struct fn { long _0; }
    public struct fs { long _0; }
    public struct fu { long _0; }
    public struct fx { long _0; }
    public struct fz { long _0; }
    public struct ga { long _0; }
    public struct gb { long _0; }
    public struct gc { long _0; }
    public struct ge { long _0; }
    public struct gf { long _0; }
    public struct gg { long _0; }
    public struct gi { long _0; }
    public struct gk { long _0; }
    public struct gl { long _0; }
    public struct gq { long _0; }
    public struct gr { long _0; }
    public struct gt { long _0; }
    public struct gv { long _0; }
    public struct gz { long _0; }
    public struct ha { long _0; }
    public struct hb { long _0; }
    public struct hc { long _0; }
    public struct hd { long _0; }
    public struct hf { long _0; }
    public struct hg { long _0; }
    public struct hi { long _0; }
    public struct hl { long _0; }
    public struct hs { long _0; }
    public struct hu { long _0; }
    public struct hv { long _0; }
    public struct hy { long _0; }
    public struct ic { long _0; }
    public struct ig { long _0; }
    public struct iy { long _0; }
    public struct jd { long _0; }
    public struct je { long _0; }
    public struct ji { long _0; }
    public struct jj { long _0; }
    public struct jk { long _0; }
    public struct jm { long _0; }
    public struct jx { long _0; }
    public struct jz { long _0; }
    public struct kc { long _0; }
    public struct kd { long _0; }
    public struct ke { long _0; }
    public struct kh { long _0; }
    public struct kk { long _0; }
    public struct kl { long _0; }
    public struct kn { long _0; }
    public struct kq { long _0; }
    public struct kt { long _0; }
    public struct ku { long _0; }
    public struct kv { long _0; }
    public struct kw { long _0; }
    public struct kx { long _0; }
    public struct ky { long _0; }
    public struct kz { long _0; }
    public struct la { long _0; }
    public struct lb { long _0; }
    public struct ld { long _0; }
    public struct le { long _0; }
    public struct lf { long _0; }
    public struct lj { long _0; }
    public struct lk { long _0; }
    public struct ll { long _0; }
    public struct lm { long _0; }
    public struct locale { long _0; }
    /// <summary>
    /// logic_error derives from std::exception, so it is at least as large as that type and also
    /// larger than 8 bytes on a 64-bit build.
    /// </summary>
    public struct logic_error { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct NativeBlock16Bytes25 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct NativeBlock16Bytes26 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24A { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes100 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes102 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes36 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes37 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes38 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes39 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes41 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes44 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes45 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes46 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes47 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes48 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes50 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes51 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes53 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes55 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes56 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes59 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes60 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes61 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes62 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes63 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes65 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes66 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes67 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes70 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes71 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes72 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes74 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes75 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes76 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes77 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes78 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes79 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes81 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes89 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes90 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes92 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes93 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes94 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes97 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes98 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes99 { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24C { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24D { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24F { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24G { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24H { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24I { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24J { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24L { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24M { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24N { long _0; }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24O { long _0; }
    public struct ny { long _0; }
    public struct od { long _0; }
    public struct oh { long _0; }
    public struct ol { long _0; }
    public struct os { long _0; }
    /// <summary>
    /// out_of_range derives from logic_error and so carries the same exception data, which is more
    /// than this 8-byte block.
    /// </summary>
    public struct out_of_range { long _0; }
    public struct ox { long _0; }
    public struct pj { long _0; }
    public struct py { long _0; }
    public struct qg { long _0; }
    public struct qh { long _0; }
    public struct qi { long _0; }
    public struct qm { long _0; }
    public struct qn { long _0; }
    public struct qo { long _0; }
    public struct qp { long _0; }
    public struct qr { long _0; }
    public struct qv { long _0; }
    public struct qw { long _0; }
    public struct qy { long _0; }
    public struct rb { long _0; }
    public struct rc { long _0; }
    public struct re { long _0; }
    public struct rg { long _0; }
    public struct rh { long _0; }
    public struct ri { long _0; }
    public struct rq { long _0; }
    public struct rs { long _0; }
    /// <summary>
    /// runtime_error derives from std::exception, so it is larger than the 8 bytes this stub gives
    /// it.
    /// </summary>
    public struct runtime_error { long _0; }
    public struct sm { long _0; }
    public struct sn { long _0; }
    public struct sq { long _0; }
    public struct su { long _0; }
    public struct sv { long _0; }
    public struct sx { long _0; }
    public struct sy { long _0; }
    /// <summary>
    /// std::system_error adds an error_code to runtime_error, so the real type is larger still than
    /// this 8-byte block.
    /// </summary>
    public struct system_error { long _0; }
    public struct tb { long _0; }
    public struct uh { long _0; }
    public struct uj { long _0; }
    public struct up { long _0; }
    public struct uq { long _0; }
    public struct ur { long _0; }
    public struct us { long _0; }
    public struct ut { long _0; }
    public struct uv { long _0; }
    public struct uw { long _0; }
    public struct ux { long _0; }
    public struct uy { long _0; }
    public struct uz { long _0; }
    public struct va { long _0; }
    public struct vb { long _0; }
    public struct vc { long _0; }
    public struct vd { long _0; }
    public struct vh { long _0; }
    public struct vi { long _0; }
    public struct vj { long _0; }
    public struct vk { long _0; }
    public struct xa { long _0; }
    public struct xb { long _0; }
    public struct xr { long _0; }
    public struct xt { long _0; }
    public struct xu { long _0; }
    public struct xv { long _0; }
    public struct xw { long _0; }
    public struct xz { long _0; }
    public struct yb { long _0; }
    public struct yc { long _0; }
    public struct yd { long _0; }
    public struct ye { long _0; }
    public struct yf { long _0; }
    public struct yg { long _0; }
    public struct yh { long _0; }
    public struct yi { long _0; }
    public struct yj { long _0; }
    public struct yk { long _0; }
    public struct yl { long _0; }
    public struct ym { long _0; }
    public struct yn { long _0; }
    public struct yo { long _0; }
    public struct yp { long _0; }
    public struct yq { long _0; }
    public struct yr { long _0; }
    public struct ys { long _0; }
    public struct yt { long _0; }
    public struct yu { long _0; }
    public struct yv { long _0; }
    public struct yw { long _0; }
    public struct yx { long _0; }
    public struct yy { long _0; }
    public struct yz { long _0; }
    public struct za { long _0; }
    public struct zb { long _0; }
    public struct zc { long _0; }
    public struct zd { long _0; }
    public struct ze { long _0; }
    public struct zf { long _0; }
    public struct zg { long _0; }
    public struct zh { long _0; }
    public struct zi { long _0; }
    public struct zj { long _0; }
    public struct zm { long _0; }
    public struct zn { long _0; }
    public struct zo { long _0; }
    public struct zp { long _0; }
    public struct zt { long _0; }
    public struct zu { long _0; }
    public struct zv { long _0; }
    public struct zx { long _0; }
    public struct zz { long _0; }
}

namespace NativeLayouts.cx
{
    public struct _Sentry_base { long _0; }
    public struct sentry { long _0; }
}

namespace NativeLayouts.ios_base
{
    /// <summary>
    /// ios_base::failure derives from system_error, so the real type is much larger than the 8
    /// bytes reserved here.
    /// </summary>
    public struct failure { long _0; }
}

namespace CyDbPceExternalRef
{
    public struct ImpClassId_CyDbPceExternalRef { long _0; }
}

namespace CyPointLodData
{
    public struct PointIterator { long _0; }
}

namespace CyPsCursorBdDfs
{
    public struct History { long _0; }
}

namespace PackedBlock
{
    public struct iterator { long _0; }
}

namespace PackedDescriptor
{
    public struct iterator { long _0; }
}

namespace Tls
{
    public struct GeomBoundSphere { long _0; }
    public struct Geometry { long _0; }
    public struct Texter { long _0; }
}

namespace boost.algorithm
{
    public struct anl { long _0; }
    public struct is_iequal { long _0; }
}

namespace boost.algorithm.detail
{
    public struct ank { long _0; }
    public struct ano { long _0; }
}

namespace boost
{
    public struct anp { long _0; }
    public struct anq { long _0; }
    public struct bad_function_call { long _0; }
    /// <summary>
    /// boost's bad_weak_ptr derives from std::exception, so under MSVC on 64-bit it is larger than
    /// this 8-byte block.
    /// </summary>
    public struct bad_weak_ptr { long _0; }
    public struct dc { long _0; }
    public struct ff { long _0; }
}

namespace boost.date_time
{
    public struct ay { long _0; }
    public struct bb { long _0; }
    public struct ew { long _0; }
}

namespace boost.detail.function
{
    public struct function_buffer { long _0; }
}

namespace boost.detail
{
    public struct iu { long _0; }
    public struct oh { long _0; }
    public struct shared_count { long _0; }
}

namespace boost.gregorian
{
    public struct bad_day_of_month { long _0; }
    public struct bad_month { long _0; }
    public struct bad_year { long _0; }
    /// <summary>
    /// boost's greg_month holds its month as an unsigned short of 2 bytes, while this stub reserves
    /// 8.
    /// </summary>
    public struct greg_month { long _0; }
}

namespace boost.iterators
{
    public struct anm { long _0; }
}

namespace clm.client
{
    public struct checkout_guard { long _0; }
}

namespace clm
{
    public struct fulfillment_t { long _0; }
    public struct increment_t { long _0; }
    public struct trusted_string { long _0; }
}

namespace clm_win32
{
    public struct LicenseServerTools { long _0; }
    public struct OfflineFile { long _0; }
}

namespace msclr
{
    public struct aoi { long _0; }
}

namespace msclr.interop.details
{
    public struct oc { long _0; }
}

public struct _bstr_t { long _0; }
/// <summary>
/// _variant_t wraps a VARIANT, which takes 24 bytes on 64-bit Windows and 16 on 32-bit, unlike the
/// 8 bytes here.
/// </summary>
public struct _variant_t { long _0; }
/// <summary>
/// MFC's AFX_MSGMAP holds two pointers, a base-map getter and the entry table, so it takes 16 bytes
/// on 64-bit, not 8.
/// </summary>
public struct AFX_MSGMAP { long _0; }
public struct aha { long _0; }
public struct ahb { long _0; }
public struct ahe { long _0; }
public struct ajx { long _0; }
public struct ajy { long _0; }
public struct amg { long _0; }
public struct amh { long _0; }
public struct amy { long _0; }
public struct aom { long _0; }
public struct apo { long _0; }
public struct apx { long _0; }
public struct CCycloneSMZfsInfo { long _0; }
public struct CImpScriptConsolePanelManagedWrapper { long _0; }
public struct CNamedPipe { long _0; }
public struct CObject { long _0; }
public struct CoExportConvert { long _0; }
/// <summary>
/// MFC's CRuntimeClass holds a class name, object size, schema number, creation function and
/// further links, so it is larger than 8 bytes.
/// </summary>
public struct CRuntimeClass { long _0; }
public struct CWaitCursor { long _0; }
/// <summary>
/// MFC's CWnd carries a vtable pointer, its window handle and further window state, so it is far
/// larger than this 8-byte block.
/// </summary>
public struct CWnd { long _0; }
public struct CyChildPath { long _0; }
public struct CyClmLicenseMgr { long _0; }
public struct CyDbPceExtension { long _0; }
public struct CyDbPointSet { long _0; }
public struct CyGeomBoundPtr { long _0; }
public struct CyGridCoord { long _0; }
public struct CyLevelMask { long _0; }
public struct CyPceBlockId { long _0; }
public struct CyPceLodMapManager { long _0; }
public struct CyPcePropertySetCache { long _0; }
public struct CyPointAddressWithBlockMap { long _0; }
public struct CyPointBaseCachePce { long _0; }
public struct CyPointBlockAddress { long _0; }
public struct CyPointCacheMgrPceUrlCache { long _0; }
public struct CyPointCacheMgrPceUrlCacheImpl { long _0; }
public struct CyPointDataPtr { long _0; }
public struct CyPointDataQueryResult { long _0; }
public struct CyPointLodDataPtr { long _0; }
public struct CyPointLodNodePceInner { long _0; }
public struct CyPointLodQuerySequencer { long _0; }
public struct CyPointQueryPtr { long _0; }
public struct CyPointSetMgr { long _0; }
public struct CyPointViewMgr { long _0; }
public struct CyPointWorkingSet { long _0; }
public struct CyPsCursorBd { long _0; }
public struct CyPsCursorBlock { long _0; }
public struct CyPsCursorExpr { long _0; }
public struct CyPsCursorIdx { long _0; }
public struct CyPsExprPce { long _0; }
public struct CyPsExprPtr { long _0; }
public struct CyPsFilterPtr { long _0; }
public struct CyPsSetInBasePce { long _0; }
public struct CyPsSetInBasePtr { long _0; }
public struct CyPsSetPtr { long _0; }
public struct CyTargetInfo { long _0; }
public struct ImpAnnotation { long _0; }
public struct ImpAppearance { long _0; }
public struct ImpAutoCursor { long _0; }
public struct ImpAutoLock { long _0; }
public struct ImpBlockStatsCollector { long _0; }
public struct ImpClassId { long _0; }
public struct ImpClientServerConnection { long _0; }
public struct ImpDArrayChar { long _0; }
public struct ImpDArrayDbl { long _0; }
public struct ImpDArrayFlt { long _0; }
public struct ImpDArrayInt { long _0; }
public struct ImpDArrayPnt2Dbl { long _0; }
public struct ImpDArrayPnt3Dbl { long _0; }
public struct ImpDArrayPnt3Flt { long _0; }
public struct ImpDArrayShort { long _0; }
public struct ImpDArrayStorage { long _0; }
public struct ImpDArrayVec3Flt { long _0; }
public struct ImpDbComponentRef { long _0; }
public struct ImpDbObjRef { long _0; }
public struct ImpEditWithReturn { long _0; }
public struct ImpExportPtsWriter { long _0; }
public struct ImpExportPtxWriter { long _0; }
public struct ImpExportRepExtWriter { long _0; }
public struct ImpExportRepWriter { long _0; }
public struct ImpExportSimaWriter { long _0; }
public struct ImpExportSyyWriter { long _0; }
public struct ImpExportTxtWriter { long _0; }
public struct ImpExportXyzWriter { long _0; }
public struct ImpGriddedExporterBase { long _0; }
public struct ImpIPAddr { long _0; }
public struct ImpMachineLocation { long _0; }
public struct ImpNonGriddedExporterBase { long _0; }
public struct ImpPtbWriter { long _0; }
public struct ImpRefCountableLocking { long _0; }
public struct ImpResolutionPrefsMgr { long _0; }
public struct ImpSessionDbId { long _0; }
public struct ImpTimer { long _0; }
public struct ImpTriMeshDataPtr { long _0; }
public struct ImpViewportIfc { long _0; }
public struct iz { long _0; }
public struct LicenseData { long _0; }
public struct Mat3Dbl { long _0; }
[StructLayout(LayoutKind.Sequential, Size = 64)] public struct NativeRecord64A { long _0; }
[StructLayout(LayoutKind.Sequential, Size = 64)] public struct NativeRecord64B { long _0; }
public struct NativeRecord8A { long _0; }
public struct NativeRecord8B { long _0; }
public struct NativeRecord8C { long _0; }
public struct NativeRecord8E { long _0; }
public struct NativeRecord8F { long _0; }
public struct NativeRecord8G { long _0; }
public struct NativeRecord8H { long _0; }
public struct NativeRecord8I { long _0; }
public struct NativeRecord8J { long _0; }
public struct NativeRecord8L { long _0; }
public struct PceGroupIdMapper { long _0; }
public struct SECDockInsertionConstraints { long _0; }
public struct SECDynGridInsertConstraints { long _0; }
/// <summary>
/// The Windows MSG structure holds a window handle, message, wParam, lParam, time and a cursor
/// point, so it is larger than 8 bytes.
/// </summary>
public struct tagMSG { long _0; }
/// <summary>
/// A Windows VARIANT takes 24 bytes on 64-bit and 16 on 32-bit, while this stub reserves 8.
/// </summary>
public struct tagVARIANT { long _0; }
public struct TruViewFilter { long _0; }
public struct type_info { long _0; }
// The layouts below hold what the stand-in functions in NativeCore.cs store and read.
namespace NativeLayouts
{
    public struct _Nonscalar_ptr_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct NativeBlock24Bytes35 { long _0; }
    // A native string: the heap copy of its characters at offset 0, their count at offset 8.
    [StructLayout(LayoutKind.Sequential, Size = 32)] public unsafe struct bc { public void* Text; public ulong Length; }
    [StructLayout(LayoutKind.Sequential, Size = 32)] public unsafe struct cw { public void* Text; public ulong Length; }
    [StructLayout(LayoutKind.Sequential, Size = 32)] public unsafe struct bd { public void* Text; public ulong Length; }
}

namespace boost.date_time
{
    /// <summary>
    /// boost's special_values also ends with NumSpecialValues, which this stub lacks. The members
    /// shown keep boost's order, so their values 0 to 5 match.
    /// </summary>
    public enum special_values { not_a_date_time, neg_infin, pos_infin, min_date_time, max_date_time, not_special }
}

namespace d
{
    // A path buffer of MAX_PATH bytes.
    [StructLayout(LayoutKind.Sequential, Size = 260)] public struct ln { long _0; }
}

namespace Tls
{
    public struct GeomBox { public Pnt3Dbl Min, Max; }
    [StructLayout(LayoutKind.Sequential, Size = 144)] public struct GeomBoundBox { public GeomBox Box; }
    public struct GeomCylinder { public double Radius, Height; }
    public struct GeomBoundCylinder { public GeomCylinder Cylinder; }
    public struct GeomSphere { public Pnt3Dbl Center; public double Radius; }
}

namespace Tls.Tool
{
    [StructLayout(LayoutKind.Sequential, Size = 144)] public struct Geotag { public Pnt3Dbl Position; }
}

public struct Pnt3Dbl { public double X, Y, Z; }
public struct Vec3Dbl { public double X, Y, Z; }
public struct Vec3Flt { public float X, Y, Z; }
public struct ImpRgbData { public byte Red, Green, Blue; }
public struct ImpRgbaData { public byte Red, Green, Blue, Alpha; }
public struct IPcePointCallback { long _0; }
public enum ExtScanStorageTypeEnum { }
public enum CLM_FEATURE_ENUM { }
public struct ZfsFilterSetting { long _0; }

// The active type at offset 0, as GetProfileSingleton reads it, then the activated profile.
public struct CyProfile
{
    public enum eType { }
    public enum ProfileId { }
    public eType Type;
    public ProfileId Active;
}

// The host's progress bar: its title, messages, counter and cancelled state.
public unsafe struct ImpProgressUpdaterBase
{
    public NativeLayouts.bc Title, Message, SecondaryMessage;
    public long Count, MaxCount;
    public bool Launched, Canceled, Done;
}
public struct ImpProgressUpdater { public ImpProgressUpdaterBase Base; }

// The host's script console panel and the text it shows.
public struct CImpScriptConsolePanel { public NativeLayouts.bc Text; }

// Render data with one colour for each point record.
public unsafe struct CyPointRenderData { public ImpRgbData* Colors; }
