/*
 * Tries matchCase1 and then matchDefault on the head of the bound argument. Both hand back the
 * frame they were given without inspecting the expression. When matchCase1's frame is not
 * KStream.theEmptyStream, the result is m60896 applied to a one-item list holding the constant
 * m38162. Globals.FALSE is returned when neither matcher yields a frame.
 */
namespace Zenletia.JLCA.Maps
{
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	
	// [class] (closure)
	public class com_ms_directX_IEnumAddressCallback : ClosureAtom
	{
		/// <summary>
		/// Passes the enclosing environment to ClosureAtom, where apply binds its arguments.
		/// </summary>
		public com_ms_directX_IEnumAddressCallback(Environment env) : 
			base(env)
		{
		}
		
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;
			// Binds the argument list under m60892, the name evaluate reads back.
			newenv = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, env);
			return evaluate(newenv, globals);
		}
		
		public Flowable  evaluate(Environment env, Globals globals)
		{
			Sexp cls = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
			Flowable resFlow = null;
			Frame inFrame = PairFrame.nil;
			// The check is by reference against KStream.theEmptyStream, so any other frame,
			// PairFrame.nil included, counts as a match.
			if ((object) (resFlow = matchCase1(cls, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) resFlow.getHead() );
				// The result does not depend on the matched expression; only the m60896 lookup and
				// the constant m38162 are used.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m38162.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
			}
			else if ((object) (resFlow = matchDefault(cls, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) resFlow.getHead() );
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Matches anything by returning the frame unchanged, so this case adds no bindings.
		/// </summary>
		public Flowable  matchCase1(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable  matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Gets the same PairFrame.nil as matchCase1, so it succeeds under the same condition.
			return cframe;
		}
	}
}
