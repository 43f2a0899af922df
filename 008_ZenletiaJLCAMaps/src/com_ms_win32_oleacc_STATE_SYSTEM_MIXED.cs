/*
 * Matches incoming arguments against pattern z118155 and chooses a clause for the bound
 * expression. The first clause accepts only an m18176 expression with two arguments, binds them to
 * m18172 and z118173, and runs m24068, which makes two effect-only calls and then returns m18162's
 * result on a list ending in z124069. Otherwise the fallback clause yields Compound.nil, or
 * Globals.FALSE if that clause is also empty.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using SmV = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq;

	public class com_ms_win32_oleacc_STATE_SYSTEM_MIXED:ClosureAtom
	{

		public com_ms_win32_oleacc_STATE_SYSTEM_MIXED(Environment env) : base (env){}

override public Flowable  apply(Compound args, Flowable exp, Globals globals)
		{             
Environment env = null;

// mmpat matches args against pattern z118155 over the captured env, and the new environment
// carries that binding into z124065.
env = MUtils.mmpat(SmV.xxxx.z118155, args, this.env);
return z124065(env, globals);}
  public Flowable z124065( Environment env, Globals globals)
{
Sexp expression = env.lookupVariable(SmV.xxxx.z118155).getHead();
Flowable rest = null;
Frame frame = PairFrame.nil;
// The two-argument clause is tried first, and its frame must be adjoined before m24068 looks up
// m18172.
if((rest = z124067(expression,frame, env , globals)) != KStream.theEmptyStream) {
 env = env.adjoin((Frame)rest.getHead());
return m24068(env, globals);
}
else if((rest = m24070(expression,frame, env , globals)) != KStream.theEmptyStream) {
 env = env.adjoin((Frame)rest.getHead());
return Compound.nil;
}
else return Globals.FALSE;

}
public Flowable m24070(Sexp expr,Frame cframe, Environment env , Globals globals)
{
return (cframe);
}
public Flowable m24068(Environment env , Globals globals)
{
env.lookupVariable(SmV.xxxx.m18160).apply(env.lookupVariable(SmV.xxxx.m22328).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// This passes the first matched argument, bound to m18172 by m24066, on to m21538.
env.lookupVariable(SmV.xxxx.m21538).apply(env.lookupVariable(SmV.xxxx.m18172).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
return env.lookupVariable(SmV.xxxx.m18162).apply( (
  (env.lookupVariable(SmV.xxxx.z118163).apply(
    (env.lookupVariable(SmV.xxxx.m18164).apply((Compound)Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))
    ,null,globals)
   ))
.cross((InternalFunction)Compound.consFunc,
   (((Sexp)SmV.xxxxx.z124069)).cross((InternalFunction)Compound.consFunc,Compound.nil)
  )

,null,globals);
}
public Flowable z124067( Sexp exp,Frame cframe, Environment env , Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SmV.xxxx.m18176))!=null) return  m24066(((Compound)exp).cdr, cframe, env , globals);
else return KStream.theEmptyStream;
}
public Flowable m24066( Compound exp,Frame cframe, Environment env,Globals globals)
{
// Arity check: an m18176 expression with one or three arguments fails here and returns the empty
// stream, leaving the fallback clause to answer.
if(exp.Length()==2) {
 cframe=cframe.addBinding( new Binding(SmV.xxxx.m18172, (Flowable)exp.car));
 exp=exp.cdr;
 cframe=cframe.addBinding( new Binding(SmV.xxxx.z118173,(Flowable)exp.car));
 exp=exp.cdr;
 return (cframe);
}
else return KStream.theEmptyStream;
}
}


}
