/*
 * Rewrites one argument expression: apply binds args under m8 over this.env, and SelectRule takes
 * the head of that binding as the expression to test. A compound with functor m30 and two
 * arguments is split by BindFieldAccessArguments into m26 and z127. RewriteFieldAccess then
 * returns m16 applied to m32's result on m26 together with the constant m5178. Any other
 * expression ends in Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_SHFILEOPSTRUCT_lpszProgressTitle : ClosureAtom
	{
 
		public com_ms_win32_SHFILEOPSTRUCT_lpszProgressTitle(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
 
			
			Environment env = null;
			// Every lookup after this goes through the environment returned here, which carries
			// args under the name m8.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
			return SelectRule(env, globals);
		}
		public Flowable SelectRule(Environment env, Globals globals)
		{
 
			
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			if ((res = MatchFieldAccessPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				// m26 is visible only after the adjoin above, so the rewrite has to run after it.
				return RewriteFieldAccess(env, globals);
			}
			if ((res = MatchAnyPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable MatchAnyPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			
			// Accepts any expression without adding bindings, so SelectRule returns Compound.nil
			// for inputs the first rule rejects.
			return cframe;
		}
		public Flowable RewriteFieldAccess(Environment env, Globals globals)
		{
 
			
			// Forces every solution of z113 applied to z14647's value before the result is built;
			// the returned stream is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The second element is m5178 combined with Compound.nil through consFunc, and it is
			// attached after m32's result on m26.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m5178.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchFieldAccessPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
 
			
			 
			// A null result means exp lacks functor m30, and the method answers with the empty
			// stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				 
				return BindFieldAccessArguments(((Compound) exp).cdr, cframe, env, globals) ;
			return KStream.theEmptyStream;
		}
		public Flowable BindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
 
			
			// For arguments (x y), m26 gets x and z127 gets y; any other count returns the empty
			// stream and leaves cframe unused.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
