/*
 * Turns a call whose argument is a two-element parametro_jgetint_list form into a resultado call
 * tagged with stStartLiteral. apply binds the arguments to parametro_jgettint_pname_3309, and
 * m19712 tests the head of that binding with m19714 and z119713. z119715 then evaluates against
 * the environment extended by the matched frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.MapSymbols;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_NMDAYSTATE_stStart : ClosureAtom
	{
		public com_ms_win32_NMDAYSTATE_stStart(Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local = null;
			local = MUtils.mmpat(MapSymbols.Variables.parametro_jgettint_pname_3309, args, env);
			// mmpat binds args to the parameter pattern within the captured env, producing the
			// environment m19712 reads.
			return m19712(local, globals);
		}

		public Flowable m19712(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(MapSymbols.Variables.parametro_jgettint_pname_3309).getHead();
			Flowable temp;
			Frame _cframe = PairFrame.nil;
			// The two-element match is tried before z119717, which hands back its frame unchanged
			// and so makes the second branch a fallback returning Compound.nil. Globals.FALSE
			// follows only when both give KStream.theEmptyStream.
			if ((temp = m19714(expr, _cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)temp.getHead());
				return z119715(env, globals);
			}
			else if ((temp = z119717(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)temp.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}

		public Flowable z119717(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z119715(Environment env, Globals globals)
		{
			// Each valor_jgettint_value call is forced to completion and its result ignored, so
			// only its effects count; the three run in the order written.
			env.lookupVariable(MapSymbols.Variables.valor_jgettint_value).apply(env.lookupVariable(MapSymbols.Variables.pconverttoscreen_vdayStateIndex).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(MapSymbols.Variables.valor_jgettint_value).apply(env.lookupVariable(MapSymbols.Variables.sGETDAYSTATE_0).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(MapSymbols.Variables.valor_jgettint_value).apply(env.lookupVariable(MapSymbols.Variables.cDAYSTATE_0).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The value comes from resultado applied to nDAYSTATE of bolddaystate and then
			// stStartLiteral.
			return env.lookupVariable(MapSymbols.Variables.resultado).apply(env.lookupVariable(MapSymbols.Variables.nDAYSTATE).apply(env.lookupVariable(MapSymbols.Variables.bolddaystate).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)MapSymbols.Literals.stStartLiteral).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable m19714(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means exp is not headed by
			// parametro_jgetint_list, so the match fails with the empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.Variables.parametro_jgetint_list)) != null)
			{
				return z119713(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z119713(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With arguments (A B), bolddaystate is bound to A and resto to B; a one- or
			// three-element list yields the empty stream instead.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.bolddaystate, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.resto, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
