/*
 * Provides binding property descriptors for three ICommand properties of fertilizer presentation
 * models. Each descriptor pairs a property name with static functions that take the target as a
 * plain object and cast it to one concrete model type. The public methods ys, yu and yw build an
 * Avalonia ClrPropertyInfo the first time they are called and store it in a static field. Every
 * later call returns that same stored instance. The start-screen header text has only its reading
 * function here, and no descriptor or cache field is built for it.
 */
using Avalonia.Data;
using OCC=Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using OMM=Solribex.Maquina.Mensagens;
using OCMA=Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos;
using OCMAF=Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil;
using Avalonia.Data.Core;
using Avalonia;
using Avalonia.Logging;
using Avalonia.Utilities;
using Avalonia.Markup.Xaml;
using Avalonia.Controls;
using XamlX.TypeSystem;
using XamlX.Runtime;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Controls.Primitives;
using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Metadata;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using System.Runtime.CompilerServices;
using Solribex.Mathematics.Model;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using OCMAM=Solribex.Maquina.Cadastro.Mapas.Avalonia;
using OCMAMO=Solribex.Apresentacao.Avalonia;
using OCMDC= Solribex.Maquina.Cadastro.DominioControlador.Mensagens;
using OCMDO= Solribex.Maquina.Cadastro.DominioOperacao.Mensagens;
using OVID=Solribex.Infraestrutura.Dependency;
using OAG = Solribex.Apresentacao.Graficos;
using OAGA = Solribex.Apresentacao.Graficos.Avalonia;
using System.ComponentModel.Design;
using System.Reflection.Metadata;
using Avalonia.Markup.Xaml.XamlIl;

namespace CompiledAvaloniaXaml
{
    partial class XamlIlHelpers
    {
        /// <summary>
        /// Starts as null and is filled once by ys; ys tests it against null before building
        /// anything. Assigning it anywhere else changes what every later ys caller receives.
        /// </summary>
        static IPropertyInfo propriedadeComandoVoltar;
        /// <summary>
        /// Starts as null and is filled once by yu. The descriptor it holds is the one that wraps
        /// ObterComandoConfiguracao1 with no setter.
        /// </summary>
        static IPropertyInfo propriedadeComandoConfiguracao1;
        /// <summary>
        /// Starts as null and is filled once by yw. It plays the same role as the field above, but
        /// for ComandoConfiguracao2.
        /// </summary>
        static IPropertyInfo propriedadeComandoConfiguracao2;
        static IPropertyInfo lt;
        static IPropertyInfo lu;
        static IPropertyInfo lv;
        static IPropertyInfo lw;
        static IPropertyInfo lx;
        static IPropertyInfo ly;
        static IPropertyInfo lz;
        static IPropertyInfo ma;
        static IPropertyInfo mb;
        static IPropertyInfo mc;
        static IPropertyInfo md;
        static IPropertyInfo me;
        static IPropertyInfo mf;
        static IPropertyInfo mg;
        static IPropertyInfo mh;
        static IPropertyInfo mi;
        static IPropertyInfo mj;
        static IPropertyInfo mk;
        static IPropertyInfo ml;
        static IPropertyInfo mm;
        static IPropertyInfo mn;
        static IPropertyInfo mo;
        static IPropertyInfo mp;
        static IPropertyInfo mq;
        static IPropertyInfo mr;
        static IPropertyInfo ms;
        static IPropertyInfo mt;
        static IPropertyInfo mu;
        static IPropertyInfo mv;
        static IPropertyInfo mw;
        static IPropertyInfo mx;
        static IPropertyInfo my;
        static IPropertyInfo mz;
        static IPropertyInfo na;
        static IPropertyInfo nb;
        static IPropertyInfo nc;
        static IPropertyInfo nd;
        static IPropertyInfo ne;
        static IPropertyInfo nf;
        static IPropertyInfo ng;
        static IPropertyInfo nh;
        static IPropertyInfo ni;
        static IPropertyInfo nj;
        static IPropertyInfo nk;
        static IPropertyInfo nl;
        static IPropertyInfo nm;
        static IPropertyInfo nn;
        static IPropertyInfo no;
        static IPropertyInfo np;
        static IPropertyInfo nq;
        static IPropertyInfo nr;
        static IPropertyInfo ns;
        static IPropertyInfo nt;
        static IPropertyInfo nu;
        static IPropertyInfo nv;
        static IPropertyInfo nw;
        static IPropertyInfo nx;
        static IPropertyInfo ny;
        static IPropertyInfo nz;
        static IPropertyInfo oa;
        static IPropertyInfo ob;
        static IPropertyInfo oc;
        static IPropertyInfo od;
        static IPropertyInfo oe;
        static IPropertyInfo of;
        static IPropertyInfo og;
        static IPropertyInfo oh;
        static IPropertyInfo oi;
        static IPropertyInfo oj;
        static IPropertyInfo ok;
        static IPropertyInfo ol;
        static IPropertyInfo om;
        static IPropertyInfo oo;
        static IPropertyInfo op;
        static IPropertyInfo oq;
        static IPropertyInfo os;
        static IPropertyInfo ot;
        static IPropertyInfo ou;
        static IPropertyInfo ov;
        static IPropertyInfo ow;
        static IPropertyInfo ox;
        static IPropertyInfo oy;
        static IPropertyInfo oz;
        static IPropertyInfo pa;
        static IPropertyInfo pb;
        static IPropertyInfo pc;
        static IPropertyInfo pd;
        static IPropertyInfo pe;
        static IPropertyInfo pf;
        static IPropertyInfo pg;
        static IPropertyInfo ph;
        static IPropertyInfo pi;
        static IPropertyInfo pj;
        static IPropertyInfo pk;
        static IPropertyInfo pl;
        static IPropertyInfo pm;
        static IPropertyInfo pn;
        static IPropertyInfo po;
        static IPropertyInfo pp;
        static IPropertyInfo pq;
        static IPropertyInfo pr;
        static IPropertyInfo ps;
        static IPropertyInfo pt;
        static IPropertyInfo pu;
        static IPropertyInfo pv;
        static IPropertyInfo pw;
        static IPropertyInfo px;
        static IPropertyInfo py;
        static IPropertyInfo pz;
        static IPropertyInfo qa;
        static IPropertyInfo qb;
        static IPropertyInfo qc;
        static IPropertyInfo qd;
        static IPropertyInfo qe;
        static IPropertyInfo qf;
        static IPropertyInfo qg;
        static IPropertyInfo qh;
        static IPropertyInfo qi;
        static IPropertyInfo qj;
        static IPropertyInfo qk;
        static IPropertyInfo ql;
        static IPropertyInfo qm;
        static IPropertyInfo qn;
        static IPropertyInfo qo;
        static IPropertyInfo qp;
        static IPropertyInfo qq;
        static IPropertyInfo qr;
        static IPropertyInfo qs;
        static IPropertyInfo qt;
        static IPropertyInfo qu;
        static IPropertyInfo qv;
        static IPropertyInfo qw;
        static IPropertyInfo qx;
        static IPropertyInfo qy;
        static IPropertyInfo qz;
        static IPropertyInfo ra;
        static IPropertyInfo rb;
        static IPropertyInfo rc;
        static IPropertyInfo rd;
        static IPropertyInfo re;
        static IPropertyInfo rf;
        static IPropertyInfo rg;
        static IPropertyInfo rh;
        static IPropertyInfo ri;
        static IPropertyInfo rj;
        static IPropertyInfo rk;
        static IPropertyInfo rl;
        static IPropertyInfo rm;
        static IPropertyInfo rn;
        static IPropertyInfo ro;
        static IPropertyInfo rp;
        static IPropertyInfo rq;
        static IPropertyInfo rr;
        static IPropertyInfo rs;
        static IPropertyInfo rt;
        static IPropertyInfo ru;
        static IPropertyInfo rv;
        static IPropertyInfo rw;
        static IPropertyInfo rx;
        static IPropertyInfo ry;
        static IPropertyInfo rz;
        static IPropertyInfo sa;
        static IPropertyInfo sb;
        static IPropertyInfo sc;
        static IPropertyInfo sd;
        static IPropertyInfo se;
        static IPropertyInfo sf;
        static IPropertyInfo sg;
        static IPropertyInfo sh;
        static IPropertyInfo si;
        static IPropertyInfo sj;
        static IPropertyInfo sk;
        static IPropertyInfo sl;
        static IPropertyInfo sm;
        static IPropertyInfo sn;
        static IPropertyInfo so;
        static IPropertyInfo sp;
        static IPropertyInfo sq;
        static IPropertyInfo sr;
        static IPropertyInfo ss;
        static IPropertyInfo st;
        static IPropertyInfo su;
        static IPropertyInfo sv;
        static IPropertyInfo sw;
        static IPropertyInfo sx;
        static IPropertyInfo sy;
        static IPropertyInfo sz;
        static IPropertyInfo ta;
        static IPropertyInfo tb;
        static IPropertyInfo tc;
        static IPropertyInfo td;
        static IPropertyInfo te;
        static IPropertyInfo tf;
        static IPropertyInfo tg;
        static IPropertyInfo th;
        static IPropertyInfo ti;
        static IPropertyInfo tj;
        static IPropertyInfo tk;
        static IPropertyInfo tl;
        static IPropertyInfo tm;
        static IPropertyInfo tn;
        static IPropertyInfo to;
        static IPropertyInfo tp;
        static IPropertyInfo tq;
        static IPropertyInfo tr;
        static IPropertyInfo ts;
        static IPropertyInfo tt;
        static IPropertyInfo tu;
        static IPropertyInfo tv;
        static IPropertyInfo tw;
        static IPropertyInfo tx;
        static IPropertyInfo ty;
        static IPropertyInfo tz;
        static IPropertyInfo ua;
        static IPropertyInfo ub;
        static IPropertyInfo uc;
        static IPropertyInfo ud;
        static IPropertyInfo ue;
        static IPropertyInfo uf;
        static IPropertyInfo ug;
        static IPropertyInfo uh;
        static IPropertyInfo ui;
        static IPropertyInfo uj;
        static IPropertyInfo uk;
        static IPropertyInfo ul;
        static IPropertyInfo um;
        static IPropertyInfo un;
        static IPropertyInfo uo;
        static IPropertyInfo up;
        static IPropertyInfo uq;
        static IPropertyInfo ur;
        static IPropertyInfo us;
        static IPropertyInfo ut;
        static IPropertyInfo uu;
        static IPropertyInfo uv;
        static IPropertyInfo uw;
        static IPropertyInfo ux;
        static IPropertyInfo uy;
        static IPropertyInfo uz;
        static IPropertyInfo va;
        static IPropertyInfo vb;
        static IPropertyInfo vc;
        static IPropertyInfo vd;
        static IPropertyInfo ve;
        static IPropertyInfo vf;
        static IPropertyInfo vg;
        static IPropertyInfo vh;
        static IPropertyInfo vi;
        static IPropertyInfo vj;
        static IPropertyInfo vk;
        static IPropertyInfo vl;
        static IPropertyInfo vm;
        static IPropertyInfo vn;
        static IPropertyInfo vo;
        static IPropertyInfo vp;
        static IPropertyInfo vq;
        static IPropertyInfo vr;
        static IPropertyInfo vs;
        static IPropertyInfo vt;
        static IPropertyInfo vu;
        static IPropertyInfo vv;
        static IPropertyInfo vw;
        static IPropertyInfo vx;
        static IPropertyInfo vy;
        static IPropertyInfo vz;
        static IPropertyInfo wa;
        static IPropertyInfo wb;
        static IPropertyInfo wc;
        static IPropertyInfo wd;
        static IPropertyInfo we;
        static IPropertyInfo wf;
        static IPropertyInfo wg;
        static IPropertyInfo wh;
        static IPropertyInfo wi;
        static IPropertyInfo wj;
        static IPropertyInfo wk;
        static IPropertyInfo wl;
        static IPropertyInfo wm;
        static IPropertyInfo wn;
        static IPropertyInfo wo;
        static IPropertyInfo wp;
        static IPropertyInfo wq;
        static IPropertyInfo wr;
        static IPropertyInfo ws;
        static IPropertyInfo wt;
        static IPropertyInfo wu;
        static IPropertyInfo wv;
        static IPropertyInfo ww;
        static IPropertyInfo wx;
        static IPropertyInfo wy;
        static IPropertyInfo wz;
        static IPropertyInfo xa;
        static IPropertyInfo xb;
        static IPropertyInfo xc;
        static IPropertyInfo xd;
        static IPropertyInfo xe;
        static IPropertyInfo xf;
        static IPropertyInfo xg;
        static IPropertyInfo xh;
        static IPropertyInfo xi;
        static IPropertyInfo xj;
        static IPropertyInfo xk;
        static IPropertyInfo xl;
        static IPropertyInfo xm;
        static IPropertyInfo xn;
        static IPropertyInfo xo;
        static IPropertyInfo xp;
        static IPropertyInfo xq;
        static IPropertyInfo xr;
        static IPropertyInfo xs;
        static IPropertyInfo xt;
        static IPropertyInfo xu;
        static IPropertyInfo xv;
        static IPropertyInfo xw;
        static IPropertyInfo xx;
        static IPropertyInfo xy;
        static IPropertyInfo xz;
        static IPropertyInfo ya;
        static IPropertyInfo yb;
        static IPropertyInfo yc;
        static IPropertyInfo yd;
        static IPropertyInfo ye;
        static IPropertyInfo yf;
        static IPropertyInfo yg;
        static IPropertyInfo yh;
        static IPropertyInfo yi;
        static IPropertyInfo yj;
        static IPropertyInfo yk;
        static IPropertyInfo yl;
        static IPropertyInfo ym;
        static IPropertyInfo yn;
        static IPropertyInfo yo;
        static IPropertyInfo yp;
// nome:  ComandoVoltar, tipo: System.Windows.Input.ICommand
static object ObterComandoVoltar(object e) => ((OCMAF.ModeloApresentacaoOpcoesControladorFertil)e).ComandoVoltar;
/// <summary>
/// Writes through the same cast as the getter, so the target must be a
/// ModeloApresentacaoOpcoesControladorFertil. A null target throws NullReferenceException. The
/// value is cast to ICommand, so a null value is assigned as null, and any other object that is not
/// an ICommand throws InvalidCastException.
/// </summary>
static void DefinirComandoVoltar(object e, object x) => ((OCMAF.ModeloApresentacaoOpcoesControladorFertil)e).ComandoVoltar = (System.Windows.Input.ICommand)x;
        /// <summary>
        /// Returns the descriptor for ComandoVoltar, the only one here built with both a getter and
        /// a setter. On the first call it builds the descriptor and stores it in
        /// propriedadeComandoVoltar. Later calls skip construction and return that same instance,
        /// so callers can compare descriptors by reference.
        /// </summary>
        public static IPropertyInfo ys()
        {
            // The null test is the only guard. Once the field is set, the constructor below never
            // runs again for as long as the static field keeps its value.
            if (propriedadeComandoVoltar != null) return propriedadeComandoVoltar;
            // The name string is what the descriptor reports as its property name, and it matches
            // the model's member ComandoVoltar. The type argument declares the value as ICommand,
            // the same type DefinirComandoVoltar casts incoming values to.
            propriedadeComandoVoltar = new ClrPropertyInfo("ComandoVoltar", ObterComandoVoltar, DefinirComandoVoltar, typeof(System.Windows.Input.ICommand));
            // Returns the stored field rather than a local, so the first caller gets the same
            // object that later callers will receive.
            return propriedadeComandoVoltar;
        }
// nome:  ComandoConfiguracao1, tipo: System.Windows.Input.ICommand
static object ObterComandoConfiguracao1(object e) => ((OCMA.ModeloApresentacaoAplicativo<
    OCMAF.ModeloApresentacaoConfiguracaoFertilNenhum,
    OCMAF.ModeloApresentacaoConfiguracaoFertilHidraulico,
    OCMAF.ModuloEletricoAplicativo.ModeloApresentacaoSeletorFertilEletricoMapas,
    OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo,
    OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo,
    OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo,
    OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo,
    OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo,
    OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo,
    OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo>)e).ComandoConfiguracao1;
        /// <summary>
        /// Returns the descriptor for ComandoConfiguracao1 and caches it in
        /// propriedadeComandoConfiguracao1 on the first call. Its getter casts to one closed form
        /// of the generic application model. That form has the Fertil "Nenhum" configuration, the
        /// hydraulic configuration and the electric map selector as the first three arguments, and
        /// ModeloApresentacaoConfiguracaoNulo in the remaining 28 positions. An application model
        /// built with any other set of type arguments fails that cast with InvalidCastException.
        /// </summary>
        public static IPropertyInfo yu()
        {
            // Any call after the first returns here without touching the getter or allocating a
            // new descriptor.
            if (propriedadeComandoConfiguracao1 != null) return propriedadeComandoConfiguracao1;
            // Passes null in place of a setter function. A binding through this descriptor can
            // therefore read the command from the model but has no function to write one back. A
            // null target given to the getter throws NullReferenceException when the member is
            // read.
            propriedadeComandoConfiguracao1 = new ClrPropertyInfo("ComandoConfiguracao1", ObterComandoConfiguracao1, null, typeof(System.Windows.Input.ICommand));
            // Returns the cached descriptor so that every caller shares one instance per property.
            return propriedadeComandoConfiguracao1;
        }
// nome:  ComandoConfiguracao2, tipo: System.Windows.Input.ICommand
static object ObterComandoConfiguracao2(object e) => ((OCMA.ModeloApresentacaoAplicativo<
    OCMAF.ModeloApresentacaoConfiguracaoFertilNenhum,
    OCMAF.ModeloApresentacaoConfiguracaoFertilHidraulico,
    OCMAF.ModuloEletricoAplicativo.ModeloApresentacaoSeletorFertilEletricoMapas,
    OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo,
    OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo,
    OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo,
    OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo,
    OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo,
    OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo,
    OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo, OCMA.ModeloApresentacaoConfiguracaoNulo>)e).ComandoConfiguracao2;
        /// <summary>
        /// Does the same for ComandoConfiguracao2, caching in propriedadeComandoConfiguracao2. Its
        /// getter casts to the same closed generic application model as the one behind yu. Any
        /// change to that list of 31 type arguments has to be made in both getters, or one of the
        /// two commands stops resolving for the same model object.
        /// </summary>
        public static IPropertyInfo yw()
        {
            // This guard works the same way as in yu. The descriptor is created once, and every
            // later request returns it directly.
            if (propriedadeComandoConfiguracao2 != null) return propriedadeComandoConfiguracao2;
            // This is also read-only, since no setter function is supplied. The declared value
            // type is ICommand, matching the member the getter reads.
            propriedadeComandoConfiguracao2 = new ClrPropertyInfo("ComandoConfiguracao2", ObterComandoConfiguracao2, null, typeof(System.Windows.Input.ICommand));
            // Returns the instance now held in the static field.
            return propriedadeComandoConfiguracao2;
        }
// nome:  InformacaoHeader, tipo: string
static object yx(object e) => ((OCMAF.ModeloApresentacaoTelaInicialFertil)e).InformacaoHeader;
    }
}
