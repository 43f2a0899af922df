/*
 * Matches one expression against a few fixed shapes and produces a result for the first shape that
 * fits. apply binds the incoming arguments under the key xxxx.m8 through MUtils.mmpat, and
 * evaluateBody reads that value back and tries the matchers in a fixed order. An m232 call is
 * tried first: its first argument must be a two-argument m30 call and five more arguments must
 * follow, and emitMappedCall rebuilds it. A z14795 call with five arguments comes next and is
 * answered by the procedure bound to m4796. Anything else goes to matchAny and yields an empty
 * list. Each matcher returns either a frame of new bindings or KStream.theEmptyStream, and a
 * matched frame is adjoined to the environment so that later lookups by the same keys see the
 * captured pieces.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_Shell32_SHGetFileInfo:ClosureAtom
	{
		public com_ms_win32_Shell32_SHGetFileInfo(Environment env):base(env)
		{
		}
		/// <summary>
		/// Binds the argument list to the pattern key xxxx.m8 in an environment built from
		/// this.env, then evaluates the body in it; evaluateBody reads the matched value back under
		/// that same key.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,this.env);
			return evaluateBody(env,globals);
		}
		public Flowable evaluateBody(Environment env, Globals globals)
		{
			// Only the head of the value bound under m8 is examined, and it must be an Sexp or the
			// cast throws.
			Sexp expr=(Sexp)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead());
			Flowable ts=null;
			// Each matcher starts from the empty frame, so the bindings it returns come only from
			// this expression.
			Frame cframe=PairFrame.nil;
			// The wrapped form is tried first. Only the head of the returned stream is adjoined,
			// so if several frames were produced the rest are ignored.
			if((ts=matchWrappedCall(expr,cframe,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)ts.getHead());
				return emitMappedCall(env,globals);
			}
			else if((ts=matchDirectCall(expr,cframe,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)ts.getHead());
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4796).apply(Compound.nil,null,globals);
			}
			else if((ts=matchAny(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)ts.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression without looking at it and hands back the incoming frame as its
		/// result, with no new bindings.
		/// </summary>
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Succeeds only when wfeFunctorCheckExpression returns non-null for functor z14795. The
		/// cdr, the arguments after the functor, is then bound, so (z14795 a b c d e) passes on (a
		/// b c d e).
		/// </summary>
		public Flowable matchDirectCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14795)) != null)
				return bindDirectCallArgs(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly five arguments and binds them in order: for (a b c d e) the keys are
		/// m2118=a, z12119=b, m2120=c, z13511=d and z14395=e. Four or six arguments give the empty
		/// stream, so evaluateBody moves on to matchAny. cframe is reassigned from each addBinding,
		/// so the returned frame carries all five bindings.
		/// </summary>
		public Flowable bindDirectCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==5){
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13511,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14395,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs only after the wrapped form matched, so m26, z127 and the five argument keys are
		/// bound in env.
		/// </summary>
		public Flowable emitMappedCall(Environment env, Globals globals)
		{
			// Calls the procedure bound to z113 with a one-element list (cross with consFunc and
			// nil) holding, in turn, the values under z14643, m4644, z14645, m2524, m4646, z14647
			// and m4648. forceAllSolutions drives each call to completion and its result is
			// dropped, so these steps matter only for what the calls do.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14643).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14645).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4648).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Passes the inner call's first argument, bound to m26 by bindInnerCallArgs, to the
			// m4234 procedure, again only for its effect.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4234).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Builds the result as z1235 applied to two arguments. The first is m16 applied to the
			// z117 result for m18's no-argument result, together with the constant xxxxx.m4886.
			// The second is m236 applied to the five captured arguments, each passed through m32.
			// For captured a to e this is z1235(m16(z117(m18()), m4886), m236(m32(a), m32(b),
			// m32(c), m32(d), m32(e))).
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4886.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13511).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14395).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Succeeds only for an expression with functor m232; its arguments are then matched by
		/// matchWrappedCallArgs.
		/// </summary>
		public Flowable matchWrappedCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
				return matchWrappedCallArgs(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list gives the empty stream. Otherwise the first argument must match
		/// matchInnerCall, and the remaining arguments are bound once for each frame that match
		/// produces.
		/// </summary>
		public Flowable matchWrappedCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil){
				Flowable ts=matchInnerCall(exp.car,cframe,env,globals);
				// Packed in this order because call casts state[0], state[1] and state[2] to
				// Compound, Environment and Globals; reordering the entries breaks those casts.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// GenericInternalFunction with label 0 routes each frame from ts back to call,
				// which runs bindOuterArgs starting from that frame, so the inner and outer
				// bindings end up in one frame.
				return ts.flatmap(new GenericInternalFunction(this,0,state));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same five-argument rule and keys as bindDirectCallArgs, but the incoming frame already
		/// holds m26 and z127 from the inner call. For (m232 (m30 x y) a b c d e) the final frame
		/// holds m26=x, z127=y and m2118=a through z14395=e. Any other count of trailing arguments
		/// gives the empty stream.
		/// </summary>
		public Flowable bindOuterArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==5){
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13511,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14395,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks for functor m30 on the first argument of the wrapped form.
		/// </summary>
		public Flowable matchInnerCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return bindInnerCallArgs(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two arguments, bound in order to m26 and z127; any other count gives the empty
		/// stream.
		/// </summary>
		public Flowable bindInnerCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2){
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Callback for GenericInternalFunction: arg is a frame produced by the earlier match step.
		/// Only label 0 is handled; any other label returns null.
		/// </summary>
		override public Flowable call(int label,object[] state, Sexp arg)
		{
			Flowable result=null;
			switch(label){
			case 0:
				result=bindOuterArgs((Compound)state[0], (Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			}
			return result;
		}
	}
}
