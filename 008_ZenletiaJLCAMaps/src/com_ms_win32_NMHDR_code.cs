/*
 * Binds an argument list to a pattern, then tests whether its head passes a functor check against
 * xxxx.m18176 with exactly two arguments. On a match those arguments are bound as m18172 and
 * z118173, the function bound to m18160 runs for its effects, and the result of applying m18162 is
 * returned. Otherwise the result is Compound.nil or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{

public class com_ms_win32_NMHDR_code : ClosureAtom
{
	public com_ms_win32_NMHDR_code(Environment env) : base(env)
	{
	}
	/*The stateless apply dispatcher.*/
	public  override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment _env0 = null;
		// Matches args against the pattern symbol z118155 in the captured env; the resulting
		// environment is all the clause method receives.
		_env0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
		return z119731(_env0,globals);
	}
	/*Apply method for clause 0.*/
	public  Flowable z119731(Environment env, Globals globals)
	{
		Sexp parameterSexp = null;
		Flowable continuation = null;
		Frame cframe = PairFrame.nil;
		parameterSexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		// Failure is signalled by the KStream.theEmptyStream instance itself, so a reference
		// comparison picks the branch.
		if ((continuation = z119733(parameterSexp,cframe,env,globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)continuation.getHead());
			return m19734(env,globals);
		}
		else if ((continuation = m19736(parameterSexp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
		{
			// m19736 ignores its expression and returns the nil frame it was given, so this branch
			// binds nothing new and yields Compound.nil unless that frame is the empty stream.
			env = env.adjoin((Frame)continuation.getHead());
			return Compound.nil;
		}
		else return Globals.FALSE;
	}
	/*Head activation or clause 0.*/
	public  Flowable m19736(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	public  Flowable m19734(Environment env, Globals globals)
	{
		// Applied to a one-element list holding the value of m19306; forceAllSolutions drives the
		// whole stream before the return value is built, and its result is dropped.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		// Returns m18162 applied to the list (r z119735), where r is m18178 applied to the list
		// holding the first matched argument.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119735).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
	}
	/*Head activation for clause 0.*/
	public  Flowable z119733(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m19732(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
	}
	public  Flowable m19732(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Exactly two arguments are required; any other length yields the empty stream, and the
		// clause falls back.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		} else return KStream.theEmptyStream;
	}
}
}
