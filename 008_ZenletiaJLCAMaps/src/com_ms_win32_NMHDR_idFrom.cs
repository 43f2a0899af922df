/*
 * Binds an argument list to a pattern, then tests whether its head passes a functor check against
 * xxxx.m18176 with exactly two arguments. For such a head the arguments are bound as m18172 and
 * z118173, the function bound to m18160 runs for its effects, and the result of applying m18162 is
 * returned. Any other head gives Compound.nil or Globals.FALSE.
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

public class com_ms_win32_NMHDR_idFrom : ClosureAtom
{
	public com_ms_win32_NMHDR_idFrom(Environment env) : base(env)
	{
	}
	/*The stateless apply dispatcher.*/
	public  override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment _env0 = null;
		// Matches args against the pattern symbol z118155 in the captured env; the clause method
		// works only from the environment this returns.
		_env0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
		return z119751(_env0,globals);
	}
	/*Apply method for clause 0.*/
	public  Flowable z119751(Environment env, Globals globals)
	{
		Sexp parameterSexp = null;
		Flowable continuation = null;
		Frame cframe = PairFrame.nil;
		parameterSexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		// A result that is not the theEmptyStream instance is taken as a frame whose head holds
		// the new bindings.
		if ((continuation = z119753(parameterSexp,cframe,env,globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)continuation.getHead());
			return m19754(env,globals);
		}
		else if ((continuation = m19756(parameterSexp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
		{
			// m19756 hands back the nil frame it was given without looking at the expression, so
			// this branch adds no bindings and returns Compound.nil unless that frame is the empty
			// stream.
			env = env.adjoin((Frame)continuation.getHead());
			return Compound.nil;
		}
		else return Globals.FALSE;
	}
	/*Head activation or clause 0.*/
	public  Flowable m19756(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	public  Flowable m19754(Environment env, Globals globals)
	{
		// Called on a one-element list of the value of m19306; forceAllSolutions runs every
		// solution before the return value is computed, and the outcome is ignored.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
		// Yields m18162 applied to (r z119755), with r being m18178 applied to the list that holds
		// the first matched argument.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119755).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
	}
	/*Head activation for clause 0.*/
	public  Flowable z119753(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m19752(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
	}
	public  Flowable m19752(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Anything other than two arguments returns the empty stream, which sends the clause to
		// its fallback.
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
