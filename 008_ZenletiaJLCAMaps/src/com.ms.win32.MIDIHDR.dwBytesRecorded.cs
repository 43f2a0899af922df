/*
 * Handles a call by testing the head of the value bound to m12756 against one pattern: a form
 * whose functor passes the z112777 check and that has exactly two arguments. A match binds those
 * arguments to z112773 and m12774 and adjoins the frame. z117227 then computes the result. When
 * there is no match, z117229 returns its frame unchanged, giving Compound.nil. Globals.FALSE is
 * returned only if that frame is the empty stream.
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
	
	public class com_ms_win32_MIDIHDR_dwBytesRecorded : ClosureAtom
	{
		
		public com_ms_win32_MIDIHDR_dwBytesRecorded(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			// The incoming args are bound to m12756 in an environment based on the closure's env,
			// and m17224 reads that binding.
			localEnv = MUtils.mmpat(Symbols.xxxx.m12756, args, env);
			return 	m17224(localEnv, globals);
		}
		
		//METHOD	m17224
public  Flowable m17224(Environment env, Globals globals)
{
Sexp macroName = env.lookupVariable(Symbols.xxxx.m12756).getHead();
Flowable f = null;
Frame nullEmptyFrame = PairFrame.nil;

// The match begins with no bindings and returns a frame that holds only the two pattern variables.
if ((f = m17226(macroName, nullEmptyFrame, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)f.getHead());

return z117227(env, globals);
} 
else if ((f = z117229(macroName, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)f.getHead());

return 	Compound.nil;
} else
{
return Globals.FALSE;
}
}


//METHOD	z117229
public  Flowable z117229(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
}


//METHOD	z117227
public  Flowable z117227(Environment env, Globals globals)
{
// Runs z112761 on a one-element list holding z117207's value. Every solution is forced for its
// effects, and the stream itself is discarded.
env.lookupVariable(Symbols.xxxx.z112761).apply(env.lookupVariable(Symbols.xxxx.z117207).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
// Result is z112763 applied to a two-element list: z112779 applied to the first matched argument
// (z112773), followed by the constant m17228.
return env.lookupVariable(Symbols.xxxx.z112763).apply(env.lookupVariable(Symbols.xxxx.z112779).apply(env.lookupVariable(Symbols.xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Symbols.xxxxx.m17228.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
}


//METHOD	m17226
public  Flowable m17226(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// If the functor check returns null, the expression is not a z112777 form and the empty stream
// signals failure.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.z112777)) != null)
{
return z117225(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}



//METHOD	z117225
public  Flowable z117225(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Example: arguments (x y) have length 2, so z112773 is bound to x and m12774 to y. Arguments (x)
// or (x y z) fail, and m17224 falls back to its second rule.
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
