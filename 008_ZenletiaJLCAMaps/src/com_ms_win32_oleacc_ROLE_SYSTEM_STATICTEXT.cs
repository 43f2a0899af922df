/*
 * Implements a closure that answers differently depending on the shape of its first argument.
 * apply binds the incoming list in a new environment, and z123735 tests the list's head with
 * z123737, which needs the functor in xxxx.m18176, and m23736, which needs exactly two operands
 * and binds them. A successful test adjoins the bindings and lets m23738 run two calls for their
 * effects before returning the result of a third. Otherwise the catch-all m23740 makes the result
 * the empty list.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Pat = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_oleacc_ROLE_SYSTEM_STATICTEXT : ClosureAtom
	{
		public com_ms_win32_oleacc_ROLE_SYSTEM_STATICTEXT(Pat env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Pat env = null;
			// All lookups below resolve through this environment, where the arguments sit under
			// xxxx.z118155.
			env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z123735(env, globals);
		}
		public Flowable z123735(Pat env, Globals globals)
		{
			// Matching looks at the first argument alone.
			Sexp vhead0 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable v;
			Frame frm = PairFrame.nil;
			// Order matters: the functor pattern is tried first, and only if it yields the empty
			// stream does the catch-all m23740 get a turn.
			if((v = z123737(vhead0, frm, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)v.getHead());
				return m23738(env, globals);
			}
			else if((v = m23740(vhead0, PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)v.getHead());
				return Compound.nil;
			}
			// Returned only when both patterns fail to produce a frame.
			return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expr and returns its cframe unchanged, acting as the fallback pattern.
		/// </summary>
		public Flowable m23740(Sexp expr, Frame cframe, Pat env, Globals globals)
		{
			return cframe;
		}
		public Flowable m23738(Pat env, Globals globals)
		{
			// Runs m18160 on a one-element list of m22328's value; the forced result is not kept.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Runs m21538 on a one-element list of the value bound to m18172, which is the first
			// matched operand.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Builds the return value: z118163 takes m18164's result as its only argument, and
			// m18162 then receives that value followed by the constant z123739.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123739).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z123737(Sexp exp, Frame cframe, Pat env, Globals globals)
		{
			// The functor check must succeed (non-null) before the operands after the functor are
			// matched in m23736.
			if((exp =  WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null) return m23736(((Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable m23736(Compound exp, Frame cframe, Pat env, Globals globals)
		{
			// Only a two-operand form passes, for example (f p q) binds p and q, while three
			// operands fail.
			if(exp.Length()==2)
			{
				// The first operand goes under m18172 and the second under z118173 in the returned
				// frame.
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
