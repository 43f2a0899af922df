/*
 * Binds the call's arguments under xxxx.m750 through MUtils.mmpat and hands the head of that
 * binding to m768 and then m770, in that order. When m768's result is not KStream.theEmptyStream,
 * the procedure bound to xxxx.z1769 is called and its result returned. When only m770's result is
 * not the empty stream, Compound.nil is returned. Otherwise the result is Globals.FALSE.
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
	
	public class com_ms_io_console_DefaultConsoleOutputStream : ClosureAtom
	{
		public com_ms_io_console_DefaultConsoleOutputStream(Environment env) : base(env) {}
		

		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment env = null;
			{
				env = MUtils.mmpat(xxxx.m750, args, base.env);
				return this.z1767(env, globals);
			}
		}
		
		public Flowable z1767(Environment env, Globals globals) 
		{
			Sexp _aux = env.lookupVariable(xxxx.m750).getHead();
			Flowable _result = null;
			
			if ((_result = this.m768(_aux, (Frame) PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) _result.getHead());
				// The value bound to xxxx.z1769 is looked up in the adjoined environment and
				// applied with Compound.nil as its argument list and a null exp, so its own
				// result, not a value from this class, is returned.
				return env.lookupVariable(xxxx.z1769).apply((Compound) Compound.nil, (Flowable) null, globals);
			}
			else if ((_result = this.m770(_aux, (Frame) PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) _result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable m770(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
		
		public Flowable m768(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
	}
}
