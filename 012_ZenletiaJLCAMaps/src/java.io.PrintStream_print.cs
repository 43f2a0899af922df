/*
 * Matches s-expressions against patterns and yields streams of binding frames for a closure atom;
 * theEmptyStream always means no match. Functor-check methods confirm the head of a compound and
 * pass its argument list to binder methods. Binder methods extend the current frame with named
 * bindings and return that frame as the match result. Guard methods then adjoin a matched frame to
 * the environment and evaluate a test built from looked-up variables, and they keep, drop or fan
 * out the frame depending on the test. List-walking methods match the first element and pass the
 * rest, with env and globals, to numbered internal functions of this same closure through flatmap.
 */
namespace Zenletia.JLCA.Maps
{
	public partial class java_io_PrintStream_print:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26516(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Walks a non-empty argument list. z126511 matches the head, and for each result of that match
// flatmap runs internal function 22 of this closure with the tail, env and globals. An empty list
// yields theEmptyStream instead of a frame.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return z126511(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,22,new object[]{exp.cdr,env,globals}));
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
 /// <summary>
 /// Accepts only a list of exactly one element. For (x) it binds x under z120529 through z126513
 /// and filters that frame through the z126515 guard. Both nil and (x y) give theEmptyStream.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126509(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return z126515(z126513(exp.car,cframe,env,globals),env,globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
 /// <summary>
 /// Guard step that decides whether a matched frame survives, by evaluating the m26512 test in an
 /// environment extended with that frame.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126515(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// A failed match short-circuits here, so the test is never evaluated without the bindings it
// reads.
if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mresult=null;
// The cast relies on a successful match result being the Frame returned by a binder such as
// z126513. adjoin makes that frame's bindings, including z120529, visible to the lookups inside
// m26512.
mresult=m26512(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
// Three outcomes are possible. An empty test result drops the frame. A single value keeps the
// original frame unless that value is Globals.FALSE. A multi-valued result is flatmapped through
// internal function 21, which receives the original frame along with each value.
if(mresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)mresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(mresult.isSingletonStream())if(mresult!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)mresult=matchresult;else mresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;else mresult=mresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,21,new object[]{matchresult}));return mresult;}
 /// <summary>
 /// Builds and runs the test expression. It looks up variable z120529 and applies m20996 to a
 /// one-element list holding constant m880. It conses these two into an argument list with
 /// Compound.consFunc, then applies the m20966 variable to that list with a null frame.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26512(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
=>env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20996).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m880).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
 /// <summary>
 /// Binder used by z126509: the whole element is bound under z120529 so that the guard can read it,
 /// and the frame itself is returned as the one match.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126513(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The method returns the value addBinding gives back, so that frame is what later guards cast and
// adjoin.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529,exp));
return cframe;}
 /// <summary>
 /// Checks that exp is a compound headed by m20474. A null from wfeFunctorCheckExpression fails the
 /// match with theEmptyStream; otherwise the compound's cdr, its argument list, goes to m26510.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126511(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474))!=null)return m26510(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
 /// <summary>
 /// Binds a two-argument list. For (a b) the frame gains m20470 bound to a and z120471 bound to b.
 /// Any other length, including zero or three, yields theEmptyStream.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26510(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The length is checked first so that the two car accesses below never run past the end of the
// list.
if(exp.Length()==2){
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470,exp.car));
// Steps to the second argument before it is bound.
exp=exp.cdr;
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,exp.car));
exp=exp.cdr;return cframe;}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
 /// <summary>
 /// Follows the same functor-check pattern as z126511, but for head z120497, and forwards the
 /// arguments to z126507.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26508(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497))!=null)return z126507(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
 /// <summary>
 /// Single-argument form for head z120497. For (x) it binds x under z120529 through m26504 and
 /// passes the frame to the m26506 guard; other lengths fail.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126507(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return m26506(m26504(exp.car,cframe,env,globals),env,globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
 /// <summary>
 /// Guard with the same three-way outcome as z126515. It tests with z126503 and fans multi-valued
 /// results out through internal function 20, passing along the original frame.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26506(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mresult=null;
// The matched frame is adjoined before the test runs, so z126503 can look up z120529 from it.
mresult=z126503(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
if(mresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)mresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(mresult.isSingletonStream())if(mresult!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)mresult=matchresult;else mresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;else mresult=mresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,20,new object[]{matchresult}));return mresult;}
 /// <summary>
 /// Test expression that applies m20966 to a two-element list. The first element is z120529's
 /// value. The second is m22188 applied to a pair whose first element is m23746 applied to an empty
 /// argument list (nil) and whose second element is constant m984.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126503(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
=>env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m22188).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m23746).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m984).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
 /// <summary>
 /// Binder feeding the m26506 guard: it binds the single argument under z120529 and returns the
 /// extended frame as the match.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26504(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529,exp));
return cframe;}
 /// <summary>
 /// Functor check for head z120477. On success, z126501 walks the argument list element by element.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26502(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477))!=null)return z126501(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
 /// <summary>
 /// Matches the first argument with m26496 and continues over the remaining arguments through
 /// internal function 19, in the same way as m26516. An empty argument list fails.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126501(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return m26496(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,19,new object[]{exp.cdr,env,globals}));
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
 /// <summary>
 /// Single-argument matcher that uses binder m26498 and guard m26500. Exactly one element is
 /// required, so nil or (x y) yield theEmptyStream.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26494(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return m26500(m26498(exp.car,cframe,env,globals),env,globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
 /// <summary>
 /// Guard that tests with z126497. A single FALSE result discards the frame, any other single value
 /// keeps it, and multiple values go through internal function 18 with the original frame.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26500(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mresult=null;
// The cast and adjoin follow the same rule as in z126515: only a binder's Frame reaches this
// point, because an empty match returned above.
mresult=z126497(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
if(mresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)mresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(mresult.isSingletonStream())if(mresult!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)mresult=matchresult;else mresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;else mresult=mresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,18,new object[]{matchresult}));return mresult;}
 /// <summary>
 /// Builds the same test as z126503: m20966 is applied to z120529's value and to the m22188 result
 /// over m23746's value and constant m984.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126497(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
=>env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m22188).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m23746).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m984).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
 /// <summary>
 /// Binds the matched element under z120529, the name that the z126497 test reads.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26498(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529,exp));
return cframe;}
 /// <summary>
 /// Functor check for head m20474 that sends its arguments to z126495. z126501 uses it to match the
 /// head element.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26496(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474))!=null)return z126495(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
 /// <summary>
 /// Two-argument binder like m26510. It binds m20470 and z120471 to the first and second arguments
 /// and fails on any other length.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126495(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Checking for exactly two elements guarantees that both exp.car reads below find an element.
if(exp.Length()==2){
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470,exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,exp.car));
exp=exp.cdr;return cframe;}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
 /// <summary>
 /// Functor check for head z120497 that leads to the single-argument matcher m26492; a failed check
 /// yields theEmptyStream.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126493(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497))!=null)return m26492(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
 /// <summary>
 /// Requires exactly one argument. The binding frame from z126489 goes through the z126491 guard,
 /// and nil or longer lists yield theEmptyStream.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m26492(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return z126491(z126489(exp.car,cframe,env,globals),env,globals);else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
 /// <summary>
 /// Guard that evaluates m26488 against the matched frame. The original frame is kept for a single
 /// non-FALSE result and dropped for FALSE or an empty result. Multiple results go through internal
 /// function 17 together with the frame.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z126491(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mresult=null;
// Adjoining the frame makes the bindings added during matching visible to the lookups in m26488.
mresult=m26488(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
if(mresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)mresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(mresult.isSingletonStream())if(mresult!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)mresult=matchresult;else mresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;else mresult=mresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,17,new object[]{matchresult}));return mresult;}
}}
