/*
 * Matches one incoming argument against a single clause and returns either a looked-up variable or
 * an empty compound. apply passes args to MUtils.mmpat under the symbol xxxx.z150945, and evaluate
 * reads the head of that symbol's value as the subject. evaluate tries matchClause first and then
 * matchAnything. Each matcher returns a Frame on success or KStream.theEmptyStream on failure, and
 * a successful frame is adjoined to the environment before the branch result is produced.
 */
using Zenletia.Kablok.Runtime;

namespace Zenletia.JLCA.Maps
{
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	
	public class java_text_resources_LocaleElements_nl_NL_EURO_LocaleElements_nl_NL_EURO : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public java_text_resources_LocaleElements_nl_NL_EURO_LocaleElements_nl_NL_EURO(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// Entry point of the closure: args and globals are used, and the exp parameter is ignored.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment venv13002 = null;
			venv13002 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945, args, env);
			return evaluate(venv13002, globals);
		}
		
		/// <summary>
		/// Clauses are tried strictly in order and the first matcher not returning
		/// KStream.theEmptyStream wins, so the specific clause must stay ahead of the catch-all.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp v158749 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable55006 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame55007 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((flowable55006 = matchClause(v158749, frame55007, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The frame from matchClause carries a binding for xxxx.z150957, and the result is
				// the value of xxxx.z150961 looked up in the extended environment.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable55006.getHead());
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150961);
			}
			else if ((flowable55006 = matchAnything(v158749, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The catch-all adds no bindings, so the subject's shape does not matter here and
				// Compound.nil is returned; Globals.FALSE below is reached only if this fallback
				// also yields the empty stream.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable55006.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the frame it was given, unchanged, whatever expr is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAnything(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression gives null when the subject fails the check against
			// xxxx.m50960; otherwise the cdr of the result, the argument list, is matched by
			// bindSingleArgument.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.m50960)) != null)
				return bindSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts exactly one argument: for (e) it binds xxxx.z150957 to e, while () or (e f)
			// gives the empty stream and evaluate falls through to the catch-all.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150957, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
