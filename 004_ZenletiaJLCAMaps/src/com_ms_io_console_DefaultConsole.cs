/*
 * Maps a call's arguments to a result in two steps. First, MUtils.mmpat binds the arguments under
 * xxxx.m750. Then m760 tries z1761 and then m762 on the head of that binding. If z1761 yields
 * anything but KStream.theEmptyStream, its head is adjoined as a frame and the value of xxxx.m754
 * is returned. If only m762 does, Compound.nil is returned. If neither does, Globals.FALSE is
 * returned.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq;
	
	public class com_ms_io_console_DefaultConsole : ClosureAtom
	{
		public com_ms_io_console_DefaultConsole(Environment env) : base(env) {}
		

		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment env = null;
			{
				env = MUtils.mmpat(xxxx.m750, args, base.env);
				return this.m760(env, globals);
			}
		}
		
		public Flowable m760(Environment env, Globals globals) 
		{
			Sexp _aux = env.lookupVariable(xxxx.m750).getHead();
			Flowable _result = null;
			
			if ((_result = this.z1761(_aux, (Frame) PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining before the lookup matters, because xxxx.m754 is resolved in the
				// extended environment that adjoin returns rather than in the one passed in.
				env = env.adjoin((Frame) _result.getHead());
				return env.lookupVariable(xxxx.m754);
			}
			else if ((_result = this.m762(_aux, (Frame) PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) _result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns its cframe argument untouched, so the second test in m760 compares PairFrame.nil
		/// against the empty stream.
		/// </summary>
		public Flowable m762(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
		
		public Flowable z1761(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
	}
}
