/*
 * Matches nested list expressions against fixed patterns and binds their parts into frames. A
 * match returns the extended frame, and a failure returns KStream.theEmptyStream. m36598 checks
 * the outer functor and passes its argument list to z136597. z136597 matches the first argument
 * with m36596 and z136595, which bind two keys. It then schedules the remaining four arguments as
 * continuation label 0, so call later runs m36594 on each frame that flatmap yields. call routes
 * every continuation label either to a matcher method or to a guard that lets a stored stream
 * through.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx;
namespace Zenletia.JLCA.Maps
{
	public partial class java_lang_StringBuffer_insert:ClosureAtom
	{
		/// <summary>
		/// Binds the four elements of exp, in list order, to xxxx.m35290, z135291, z135533 and
		/// m35596. Each addBinding result is assigned back to cframe, so every later binding builds
		/// on the frame with the earlier ones.
		/// </summary>
		public Flowable z136599(Compound exp, Frame cframe, Environment env, Globals globals)
{

// Checking the length first keeps the four car/cdr steps inside the list. A list of 3 or 5
// elements yields the empty stream and binds nothing.
if (exp.Length()==4)
{
// Each element must be a Flowable, or this cast throws InvalidCastException.
cframe=cframe.addBinding(new Binding(xxxx.m35290, (Flowable)((Sexp)((Compound)exp).car)));
exp=((Compound)exp).cdr;

cframe=cframe.addBinding(new Binding(xxxx.z135291, (Flowable)((Sexp)((Compound)exp).car)));
exp=((Compound)exp).cdr;

cframe=cframe.addBinding(new Binding(xxxx.z135533, (Flowable)((Sexp)((Compound)exp).car)));
exp=((Compound)exp).cdr;

cframe=cframe.addBinding(new Binding(xxxx.m35596, (Flowable)((Sexp)((Compound)exp).car)));
exp=((Compound)exp).cdr;

// The fully extended frame is returned as a Flowable, which serves as the success result.
return cframe;
}
else
return KStream.theEmptyStream;
}
/// <summary>
/// Entry matcher: WfeHelper.wfeFunctorCheckExpression returns null unless exp has the functor
/// xxxx.m35102. When it matches, only the argument list (its cdr) goes on to z136597.
/// </summary>
public Flowable m36598(Sexp exp, Frame cframe, Environment env, Globals globals)
{

if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m35102))!=null)
return z136597(((Compound)exp).cdr,cframe,env,globals);
else
return KStream.theEmptyStream;
} 

/// <summary>
/// Matches an argument list of the form (head a b c d). The head is matched now, and the tail is
/// handled once frames exist.
/// </summary>
public Flowable z136597(Compound exp, Frame cframe, Environment env, Globals globals)
{

// An empty list fails at once. Otherwise the tail, env and globals are captured as state for label
// 0, and flatmap runs that continuation for each frame m36596 produces. For example, with ((G p q)
// a b c d), G must pass m36596, which binds p and q, and then call(0) binds a, b, c and d into
// that frame.
if (exp!=Compound.nil)
return m36596(((Compound)exp).car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,0,new Object[] {((Compound)exp).cdr,env,globals}));
else
return KStream.theEmptyStream;
}
/// <summary>
/// Reached through call label 0 with the tail captured in z136597. It binds the same four keys, in
/// the same order, as z136599.
/// </summary>
public Flowable m36594(Compound exp, Frame cframe, Environment env, Globals globals)
{

if (exp.Length()==4)
{
cframe=cframe.addBinding(new Binding(xxxx.m35290, (Flowable)((Sexp)((Compound)exp).car)));
exp=((Compound)exp).cdr;

cframe=cframe.addBinding(new Binding(xxxx.z135291, (Flowable)((Sexp)((Compound)exp).car)));
exp=((Compound)exp).cdr;

cframe=cframe.addBinding(new Binding(xxxx.z135533, (Flowable)((Sexp)((Compound)exp).car)));
exp=((Compound)exp).cdr;

cframe=cframe.addBinding(new Binding(xxxx.m35596, (Flowable)((Sexp)((Compound)exp).car)));
exp=((Compound)exp).cdr;

return cframe;
}
else
return KStream.theEmptyStream;
}
/// <summary>
/// Checks that the head has the functor xxxx.z135099 and passes its arguments to z136595. Any other
/// head yields the empty stream, so z136597's flatmap has nothing to continue with.
/// </summary>
public Flowable m36596(Sexp exp, Frame cframe, Environment env, Globals globals)
{

if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z135099))!=null)
return z136595(((Compound)exp).cdr,cframe,env,globals);
else
return KStream.theEmptyStream;
} 

/// <summary>
/// Binds exactly two arguments to xxxx.z135095 and m35096. A head with 1 or 3 arguments fails with
/// the empty stream.
/// </summary>
public Flowable z136595(Compound exp, Frame cframe, Environment env, Globals globals)
{

if (exp.Length()==2)
{
cframe=cframe.addBinding(new Binding(xxxx.z135095, (Flowable)((Sexp)((Compound)exp).car)));
exp=((Compound)exp).cdr;

cframe=cframe.addBinding(new Binding(xxxx.m35096, (Flowable)((Sexp)((Compound)exp).car)));
exp=((Compound)exp).cdr;

return cframe;
}
else
return KStream.theEmptyStream;
}
/// <summary>
/// Continuation dispatcher used by GenericInternalFunction. label picks the step, state holds the
/// values captured when the continuation was built, and arg is the value handed on by the previous
/// stream stage.
/// </summary>
public override Flowable call(int label, Object []state, Sexp arg)
{

// result stays null for a label outside 0 to 63, and that null is what gets returned.
Flowable result=null;
switch(label)
{
// Matcher labels read state as {remaining Compound, Environment, Globals} and treat arg as the
// Frame produced so far, matching the array built in z136597.
case 0:
result=m36594(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
// Guard labels store the stream to pass on in state[0] and use arg as the outcome of a test.
case 1:
// The cast to object makes this a reference comparison. Only the Globals.FALSE instance itself
// fails the guard, and any other value lets state[0] through.
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 2:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
// Label 3 follows the same matcher layout as label 0 but hands the frame to m36604.
case 3:
result=m36604(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 4:
result=z136601(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
// Guard with the same rule as label 1.
case 5:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 6:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
// Matcher label, same state layout as label 0.
case 7:
result=z136615(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 8:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 9:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 10:
result=z136629(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 11:
result=m36626(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 12:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 13:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 14:
result=m36640(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 15:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 16:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 17:
result=m36654(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 18:
result=z136651(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 19:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 20:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 21:
result=z136665(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 22:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 23:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 24:
result=z136679(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 25:
result=m36676(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 26:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 27:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 28:
result=m36690(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 29:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 30:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 31:
result=m36704(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 32:
result=z136701(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 33:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 34:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 35:
result=z136715(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 36:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 37:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 38:
result=z136729(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 39:
result=m36726(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 40:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 41:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 42:
result=m36740(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 43:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 44:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 45:
result=m36754(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 46:
result=z136751(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 47:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 48:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 49:
result=z136765(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 50:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 51:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 52:
result=z136779(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 53:
result=m36776(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 54:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 55:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 56:
result=m36790(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 57:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 58:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 59:
result=m36804(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 60:
result=z136801(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
case 61:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
case 62:
if ((object)arg!=(object)Globals.FALSE)
result=((Flowable)state[0]);
else
return KStream.theEmptyStream;
break;
// Highest label handled; its state must follow the matcher layout of label 0.
case 63:
result=z136815(((Compound)state[0]),((Frame)arg), ((Environment) state[1]), ((Globals) state[2]));
break;
}
// Guard failures return early with the empty stream, so this line returns a matcher's result, a
// guard's stored stream, or null for an unknown label.
return result;
}
}
}//end of namespace Zenletia.JLCA.Maps
