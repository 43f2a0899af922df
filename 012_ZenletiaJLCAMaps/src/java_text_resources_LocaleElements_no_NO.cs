/*
 * Returns a value that does not depend on the incoming argument. apply binds args through
 * MUtils.mmpat under xxxx.z150945, and evaluate reads the head of that value. matchContents and
 * matchAnything both return the frame they are given, so the branch taken is decided by
 * PairFrame.nil alone. On the first branch, the value of xxxx.z150949 is applied to a list built
 * from xxxxx.m50950.
 */
using Zenletia.Kablok.Runtime;

namespace Zenletia.JLCA.Maps
{
	public class java_text_resources_LocaleElements_no_NO : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public java_text_resources_LocaleElements_no_NO(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// args reach evaluate only through the MUtils.mmpat environment; the exp parameter is
		/// ignored.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment venv13002 = null;
			venv13002 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945, args, env);
			return evaluate(venv13002, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The subject is read here, but neither matcher below examines it.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp v158749 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150945).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable55023 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame55024 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((flowable55023 = matchContents(v158749, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable55023.getHead());
				// The arguments are the result of calling cross on xxxxx.m50950 with
				// Compound.consFunc and Compound.nil, passed with a null expression and the given
				// globals.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxx.z150949).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq.xxxxx.m50950.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else if ((flowable55023 = matchAnything(v158749, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Second branch: adjoins the frame, which has no bindings, and yields
				// Compound.nil. Globals.FALSE is returned only if this matcher also gives the
				// empty stream.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowable55023.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAnything(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Like matchAnything, returns cframe unchanged, so this clause accepts any subject.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchContents(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
	}
}
