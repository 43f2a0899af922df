/*
 * Handles a call by matching the head of the value bound to m12756 against one pattern: a form
 * whose functor passes the z112777 check and that has exactly two arguments. On a match, the two
 * arguments are bound to z112773 and m12774, and that frame is adjoined to the environment.
 * z117217 then builds the result. Otherwise z117219, which returns its frame without looking at
 * the expression, leads to Compound.nil. Globals.FALSE is returned only if that rule also yields
 * the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{
using Symbols = pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq;
	
	public class com_ms_win32_MIDIHDR_dwBufferLength : ClosureAtom
	{
		
		public com_ms_win32_MIDIHDR_dwBufferLength(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			// MUtils.mmpat binds the incoming args to m12756 in an environment built on the
			// closure's env.
			localEnv = MUtils.mmpat(Symbols.xxxx.m12756, args, env);
			return 	m17214(localEnv, globals);
		}
		
		//METHOD	m17214
public  Flowable m17214(Environment env, Globals globals)
{
Sexp macroName = env.lookupVariable(Symbols.xxxx.m12756).getHead();
Flowable f = null;
Frame nullEmptyFrame = PairFrame.nil;

// Matching starts from an empty frame, and the frame that comes back carries only the pattern
// variables.
if ((f = m17216(macroName, nullEmptyFrame, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)f.getHead());

return z117217(env, globals);
} 
else if ((f = z117219(macroName, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)f.getHead());

return 	Compound.nil;
} else
{
return Globals.FALSE;
}
}


//METHOD	z117219
public  Flowable z117219(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
}


//METHOD	z117217
public  Flowable z117217(Environment env, Globals globals)
{
// Evaluates z112761 on a list holding z117207's value. forceAllSolutions drains the stream for its
// effects, and the result is discarded.
env.lookupVariable(Symbols.xxxx.z112761).apply(env.lookupVariable(Symbols.xxxx.z117207).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
// Returns z112763 applied to a two-element list: first, z112779 applied to the first matched
// argument (bound to z112773); second, the constant m17218.
return env.lookupVariable(Symbols.xxxx.z112763).apply(env.lookupVariable(Symbols.xxxx.z112779).apply(env.lookupVariable(Symbols.xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Symbols.xxxxx.m17218.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
}


//METHOD	m17216
public  Flowable m17216(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// A null result from the functor check means the expression is not a z112777 form, so no frame is
// produced.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.z112777)) != null)
{
return z117215(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}



//METHOD	z117215
public  Flowable z117215(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Example: for a z112777 form with arguments (a b), the cdr has length 2, so z112773 is bound to a
// and m12774 to b. With one or three arguments, the empty stream is returned and m17214 falls back
// to its second rule.
if (2 == exp.Length())
{
cframe = cframe.addBinding(new Binding(Symbols.xxxx.z112773,
 (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.xxxx.m12774,
 (Flowable) exp.car));
exp = exp.cdr;

return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
}//END CLASS

}
