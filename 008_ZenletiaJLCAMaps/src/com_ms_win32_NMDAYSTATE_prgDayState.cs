/*
 * Rewrites a call whose argument is a parametro_jgetint_list form with exactly two elements into a
 * resultado call tagged with prgDayStateLiteral. apply binds the arguments, then m19702 checks the
 * functor in m19704 and binds the two elements in z119703. On success, z119705 builds the result
 * from the environment extended by the matched frame.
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
	public class com_ms_win32_NMDAYSTATE_prgDayState : ClosureAtom
	{
		public com_ms_win32_NMDAYSTATE_prgDayState(Environment env)
			: base(env)
		{
		}

		/// <summary>
		/// mmpat matches args against the parameter pattern inside the closure's captured env,
		/// giving the environment m19702 reads.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local = null;
			local = MUtils.mmpat(MapSymbols.Variables.parametro_jgettint_pname_3309, args, env);
			return m19702(local, globals);
		}

		public Flowable m19702(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(MapSymbols.Variables.parametro_jgettint_pname_3309).getHead();
			Flowable temp;
			Frame _cframe = PairFrame.nil;
			// z119707 returns the frame it is given, so the second branch acts as a fallback that
			// yields Compound.nil. Globals.FALSE is reached only if both attempts return
			// KStream.theEmptyStream.
			if ((temp = m19704(expr, _cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)temp.getHead());
				return z119705(env, globals);
			}
			else if ((temp = z119707(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)temp.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}

		public Flowable z119707(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z119705(Environment env, Globals globals)
		{
			// These three calls force all solutions and drop the results, so they run only for
			// their effects, in this order, before the result is built.
			env.lookupVariable(MapSymbols.Variables.valor_jgettint_value).apply(env.lookupVariable(MapSymbols.Variables.pconverttoscreen_vdayStateIndex).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(MapSymbols.Variables.valor_jgettint_value).apply(env.lookupVariable(MapSymbols.Variables.sGETDAYSTATE_0).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(MapSymbols.Variables.valor_jgettint_value).apply(env.lookupVariable(MapSymbols.Variables.cDAYSTATE_0).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// resultado receives a list built with Compound.consFunc: nDAYSTATE applied to
			// bolddaystate, followed by prgDayStateLiteral.
			return env.lookupVariable(MapSymbols.Variables.resultado).apply(env.lookupVariable(MapSymbols.Variables.nDAYSTATE).apply(env.lookupVariable(MapSymbols.Variables.bolddaystate).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)MapSymbols.Literals.prgDayStateLiteral).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable m19704(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.Variables.parametro_jgetint_list)) != null)
			{
				return z119703(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z119703(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (parametro_jgetint_list A B) the cdr is (A B), so bolddaystate binds A and resto
			// binds B. Any other length returns the empty stream, and m19702 falls to its
			// fallback.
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
