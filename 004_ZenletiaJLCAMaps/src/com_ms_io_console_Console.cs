/*
 * Binds the call's arguments under xxxx.m750 with MUtils.mmpat, then takes the head of that
 * binding and offers it to two helpers in a fixed order. The first helper whose result is not
 * KStream.theEmptyStream decides the outcome. The head of that result becomes a frame adjoined to
 * the environment, and the call returns either the value bound to xxxx.m754 or Compound.nil. If
 * neither helper yields a result, Globals.FALSE is returned.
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
	
	public class com_ms_io_console_Console : ClosureAtom
	{
		public com_ms_io_console_Console(Environment env) : base(env) {}
		

		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment env = null;
			{
				// m752 reads only from the environment built here, not from base.env, so the
				// xxxx.m750 binding it looks up comes from this call's args.
				env = MUtils.mmpat(xxxx.m750, args, base.env);
				return this.m752(env, globals);
			}
		}
		
		public Flowable m752(Environment env, Globals globals) 
		{
			Sexp _aux = env.lookupVariable(xxxx.m750).getHead();
			Flowable _result = null;
			
			// The test is reference inequality against the shared empty-stream object, and z1753
			// hands back the frame it was given, so this compares PairFrame.nil itself with that
			// object.
			if ((_result = this.z1753(_aux, (Frame) PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) _result.getHead());
				return env.lookupVariable(xxxx.m754);
			}
			else if ((_result = this.z1755(_aux, (Frame) PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) _result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable z1753(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
		
		public Flowable z1755(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
	}
}
