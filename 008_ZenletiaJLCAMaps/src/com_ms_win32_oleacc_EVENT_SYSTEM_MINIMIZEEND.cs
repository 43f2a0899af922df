/*
 * Implements a closure that matches the first element of its arguments against the functor
 * xxxx.m18176 with exactly two operands, then calls three functions taken from the environment.
 * apply binds the arguments through mmpat, and z122885 tries z122887 first; that method delegates
 * operand binding to m22886. On a match, m22888 makes the calls. Otherwise a fallback clause
 * produces Compound.nil, and Globals.FALSE is returned when neither clause matches.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_oleacc_EVENT_SYSTEM_MINIMIZEEND : ClosureAtom
	{
		public com_ms_win32_oleacc_EVENT_SYSTEM_MINIMIZEEND(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The pattern xxxx.z118155 is matched against args in a child of the closure's
			// captured env, so each call sees its own arguments.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z122885(env, globals);
		}
		public Flowable z122885(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable frame1 = null;
			Frame cframe = PairFrame.nil;
			// Clauses are tried in order, and a return of KStream.theEmptyStream means no match. A
			// successful frame is adjoined before m22888 runs, because m22888 looks up the bound
			// operand.
			if((frame1 = z122887(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame1.getHead());
				return m22888(env, globals);
			}
			else if((frame1 = m22890(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame1.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable m22890(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the incoming frame untouched and never inspects expr.
			return cframe;
		}
		public Flowable m22888(Environment env, Globals globals)
		{
			// The first two calls run only for their effects. forceAllSolutions evaluates them
			// fully, in order, before the returned call is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies xxxx.m18162 to the result of xxxx.z118163 on the value of calling
			// xxxx.m18164 with no arguments, followed by the constant xxxxx.z122889.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122889
				.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z122887(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check yields null on failure. On success, the cdr of the checked
			// compound, its operand list, goes to m22886.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m22886(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m22886(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two operands. The first is bound to xxxx.m18172 and the second to
			// xxxx.z118173, so (head x y) binds x and y, while any other count returns the empty
			// stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
