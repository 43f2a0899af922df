/*
 * Turns its argument into a resultado call tagged with nmhdrLiteral. apply binds the arguments to
 * parametro_jgettint_pname_3309, and m19722 tries z119723, which places no condition on the
 * expression and returns its frame unchanged, so m19724 is the path taken whenever that frame is
 * not the empty stream. m19724 runs one valor_jgettint_value call for its effects and then builds
 * the result.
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
	public class com_ms_win32_NMHDR : ClosureAtom
	{
		public com_ms_win32_NMHDR(Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local = null;
			local = MUtils.mmpat(MapSymbols.Variables.parametro_jgettint_pname_3309, args, env);
			return m19722(local, globals);
		}

		public Flowable m19722(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(MapSymbols.Variables.parametro_jgettint_pname_3309).getHead();
			Flowable temp;
			Frame _cframe = PairFrame.nil;
			// Because z119723 never inspects expr, the Compound.nil and Globals.FALSE branches are
			// reached only if it returns KStream.theEmptyStream.
			if ((temp = z119723(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)temp.getHead());
				return m19724(env, globals);
			}
			else if ((temp = m19726(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)temp.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}

		public Flowable m19726(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable m19724(Environment env, Globals globals)
		{
			// Forced to completion with its result discarded, this call runs before resultado is
			// built.
			env.lookupVariable(MapSymbols.Variables.valor_jgettint_value).apply(env.lookupVariable(MapSymbols.Variables.sGETDAYSTATE_0).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// _indexOf is applied with no arguments, its value is passed to s_DUPDOWN_0, and that
			// result is paired with nmhdrLiteral as resultado's arguments.
			return env.lookupVariable(MapSymbols.Variables.resultado).apply(env.lookupVariable(MapSymbols.Variables.s_DUPDOWN_0).apply(env.lookupVariable(MapSymbols.Variables._indexOf).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)MapSymbols.Literals.nmhdrLiteral).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable z119723(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
