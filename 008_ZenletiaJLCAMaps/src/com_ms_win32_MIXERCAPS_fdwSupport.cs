/*
 * A closure that accepts functor z112777 applied to exactly two arguments and returns a value
 * derived from the first. apply stores the arguments under m12756, and Evaluate hands the head of
 * that value to MatchFunctor. MatchArguments binds the two arguments as z112773 and m12774, and
 * BuildResult runs in the environment that adds these bindings. The pattern is the same as in
 * com_ms_win32_MIXERCAPS_cDestinations, so the two differ only in the constant z117977 that
 * BuildResult passes along.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MIXERCAPS_fdwSupport:ClosureAtom
	{
		public com_ms_win32_MIXERCAPS_fdwSupport(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,this.env);
			return Evaluate(env,globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// A match adds its Frame to the environment before BuildResult runs, and BuildResult
			// resolves z112773 through that frame.
			if ((result=MatchFunctor(head,frame,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return BuildResult(env,globals);
			}
			// Any other head still reaches this branch, because MatchAny returns its frame as
			// given. Globals.FALSE is reached only if that frame is the empty-stream object.
			if ((result=MatchAny(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable BuildResult(Environment env, Globals globals)
		{
			// z112761 runs on the value of m17956 with all solutions forced. Its return value is
			// ignored.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17956).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Passes z112763 the value of z112779 on the first argument, followed by constant
			// z117977, and returns what z112763 yields.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117977).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a two-element list. With (x y), z112773 holds x and m12774 holds y. Any
			// other length fails with the empty stream.
			if (exp.Length()==2)

			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	} // end of class com_ms_win32_MIXERCAPS_fdwSupport
} // end of namespace Zenletia.JLCA.Maps
