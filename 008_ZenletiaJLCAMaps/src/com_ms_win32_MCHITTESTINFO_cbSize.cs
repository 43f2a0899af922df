/*
 * Implements a callable closure that rewrites a two-argument field-access expression. apply binds
 * the arguments to m12756 via MUtils.mmpat, and RunRules reads the first value of m12756.
 * MatchFieldAccess accepts that value only when it is headed by the functor z112777 with exactly
 * two arguments, binding them to z112773 and m12774. On a match, ApplyFieldAccessRule builds the
 * result from functions looked up in the adjoined environment; otherwise MatchAny leads to
 * Compound.nil. The pt_x class has the same structure and differs only in the constant handed to
 * z112763.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	
	public class com_ms_win32_MCHITTESTINFO_cbSize:ClosureAtom
	{
		public com_ms_win32_MCHITTESTINFO_cbSize(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _env = null;
			
			_env = (Environment) MUtils.mmpat(((BindingVariable) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756), args, env);
			return RunRules(_env, globals);
		}
		public Flowable RunRules(Environment env, Globals globals)
		{
			// Only the head of the value of m12756 is matched; any later elements are ignored.
			Sexp obj1641 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solutions1641 = null;
			

			Frame aux1641 = PairFrame.nil;
			// Rules are tried in order and the first non-empty stream wins. Only its first
			// solution frame is adjoined to env.
			if ((solutions1641 = MatchFieldAccess(obj1641,  aux1641, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutions1641.getHead());
				return ApplyFieldAccessRule(env, globals);
			}
			else if ((solutions1641 = MatchAny(obj1641, PairFrame.nil, env, globals)) !=  KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutions1641.getHead());
				// The catch-all result is Compound.nil. Globals.FALSE is reached only if MatchAny
				// also yields the empty stream.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Accepts every expression by returning the given frame untouched, which is PairFrame.nil
		/// when called from RunRules.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
 			{
 				return cframe;
 			}
		}
		/// <summary>
		/// Runs z112761 on the value of m14634 and forces every solution for its effects,
		/// discarding the result. It then returns z112763 called with two arguments: z112779
		/// applied to the value bound to z112773, and the constant m1960.
		/// </summary>
		public Flowable ApplyFieldAccessRule(Environment env, Globals globals)
		{
			//Execute expr
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14634).cross(Compound.consFunc,  Compound.nil), null, globals).forceAllSolutions();
			//Execute expr
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m1960).cross(Compound.consFunc, Compound.nil)), null, globals);
			
		}
		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means the expression is not headed by z112777.
			// Otherwise the cdr is the argument list to bind.
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))) != null) return BindFieldAccessArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable BindFieldAccessArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are needed. For (z112777 o f) the frame gains z112773 = o and
			// then m12774 = f. One argument or three give the empty stream, and RunRules falls
			// back to MatchAny.
			if (exp.Length() == 2)
			{
				//Extend aframe
				cframe = cframe.addBinding(new Binding(((BindingVariable) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773), exp.car));
				exp = exp.cdr;
				//Extend aframe
				cframe = cframe.addBinding(new Binding(((BindingVariable) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774), exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
