/*
 * Matches a call's argument list and returns a fixed result. apply binds the arguments to z118155
 * with MUtils.mmpat, and z123185 tries two clauses in order on the head of that binding. The first
 * clause, z123187 with m23186, accepts a compound whose functor passes the check against m18176
 * and that has exactly two arguments. Its frame is adjoined to the environment before m23188 runs.
 * Otherwise the fallback m23190 leads to Compound.nil, and Globals.FALSE is returned only when
 * both clauses give the empty stream.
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
	public class com_ms_win32_oleacc_OBJID_TITLEBAR:ClosureAtom
	{
		public com_ms_win32_oleacc_OBJID_TITLEBAR (Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched;
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return z123185(matched, globals);
		}
		/// <summary>
		/// Clauses are tried in source order and stop at the first result not identical to
		/// KStream.theEmptyStream, so the two-argument clause wins over the fallback whenever it
		/// matches.
		/// </summary>
		public Flowable z123185(Environment env, Globals globals)
		{
			Sexp expr;
			expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable bindings;
			Frame cframe;
			cframe = PairFrame.nil;
			if (((object)(bindings = z123187(expr, cframe, env, globals))) != ((object)(KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame)(object)bindings.getHead());
				return m23188(env, globals);
			}
			else if (((object)(bindings = m23190(expr, PairFrame.nil, env, globals))) != ((object)(KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame)(object)bindings.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Fallback clause: hands back the frame it receives, here PairFrame.nil, ignoring expr.
		/// </summary>
		public Flowable m23190(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// The first two calls are driven by forceAllSolutions and their results are dropped. As a
		/// result, m18160 on the value of m22328, and then m21538 on the matched m18172, complete
		/// before the returned call.
		/// </summary>
		public Flowable m23188(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).forceAllSolutions();
			// Innermost first: m18164 is called with no arguments and its result is listed as the
			// argument to z118163. That result is then placed ahead of the constant z123189 as the
			// arguments of m18162.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123189).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals);
		}
		public Flowable z123187(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m23186(((Compound)(object)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Example: arguments a and b give Length 2, binding a to m18172 and b to z118173. Any
		/// other count binds nothing and returns the empty stream, so z123185 moves to the
		/// fallback.
		/// </summary>
		public Flowable m23186(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((int)(exp.Length())) == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)(exp.car)));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)(exp.car)));
				exp = (Compound)(exp.cdr);
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
