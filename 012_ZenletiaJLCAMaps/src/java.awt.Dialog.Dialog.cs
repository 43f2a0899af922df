/*
 * Matches an argument list of exactly four elements, binding each one in turn to its own variable
 * and testing the growing frame after each binding. The output is a stream of frames. An empty
 * stream means no match; a frame can appear more than once when a test yields several true
 * results. MatchArguments starts the chain, and each step resumes the next one through a
 * GenericInternalFunction that carries the rest of the list, the environment and the globals.
 * Those functions come back into call by label: label 4 runs MatchSecondArgument and label 3 runs
 * MatchLastArgument.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu00_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu00_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
		public partial class java_awt_Dialog_Dialog: ClosureAtom
		{
		    #region methods and anonymous classes

		/// <summary>
		/// For the list (a b c d), a is bound to z1421 with no test, then b, c and d are each bound
		/// and tested in the following steps. A list that is empty or holds only one element gives
		/// the empty stream here.
		/// </summary>
		public Flowable MatchArguments (Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp != Compound.nil)
{
// The frame returned by addBinding is kept so that later bindings and tests see this value.
cframe = cframe.addBinding(new Binding(xxxx.z1421, (Flowable)exp.car));

exp = exp.cdr;
}
else
return KStream.theEmptyStream;
// The element after the untested one goes through BindFirstArgument and FilterFirstArgument. Every
// surviving frame becomes arg of label 4, which continues with the remaining list.
if (exp != Compound.nil)
return FilterFirstArgument(BindFirstArgument(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, new Object[]{exp.cdr, env, globals}));
else
return KStream.theEmptyStream;
}
		/// <summary>
		/// Binds the third element to m440 and tests it, then hands each surviving frame to label 3
		/// for the last element.
		/// </summary>
		public Flowable MatchSecondArgument (Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp != Compound.nil)
return FilterSecondArgument(BindSecondArgument(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
else
return KStream.theEmptyStream;
}
		public Flowable MatchLastArgument (Compound exp, Frame cframe, Environment env,
		     Globals globals) {
	// Exactly one element must remain, so the whole list has four elements. With (a b c d e), the
	// list is still (d e) at this point and nothing matches.
	if (exp != Compound.nil && exp.cdr == Compound.nil)
return FilterLastArgument(BindLastArgument(exp.car, cframe, env, globals), env, globals);
else
return KStream.theEmptyStream;
}
		/// <summary>
		/// Runs CheckLastArgument with the frame adjoined to env, so the test can read the new
		/// binding.
		/// </summary>
		public Flowable FilterLastArgument (Flowable matchresult, Environment env, Globals globals) {
	if (matchresult == KStream.theEmptyStream)
return KStream.theEmptyStream;
else {
Flowable result=null;
result = CheckLastArgument(env.adjoin((Frame)matchresult)
, globals);
// An empty result rejects the frame. A single result keeps the frame unless it is FALSE. Several
// results are mapped through label 2, so a result of (true FALSE true) yields the frame twice.
if (result == KStream.theEmptyStream)
result = KStream.theEmptyStream;
else if (result.isSingletonStream())
if (result != Globals.FALSE)
result = matchresult;
else
result = KStream.theEmptyStream;
else result = result.flatmap(new GenericInternalFunction(this, 2, new Object[]{matchresult}));
return result;
}
}
		/// <summary>
		/// Looks up m878 and applies it to a two-element list: the value bound to z1891, and the
		/// result of applying m886 to an empty list.
		/// </summary>
		public Flowable CheckLastArgument (Environment env, Globals globals) {
	 return env.lookupVariable(xxxx.m878).apply(env.lookupVariable(xxxx.z1891).cross(((InternalFunction)(Compound.consFunc)),env.lookupVariable(xxxx.m886).apply(
Compound.nil, null, globals).cross(((InternalFunction)(Compound.consFunc)),Compound.nil)), null, globals);
}
		/// <summary>
		/// Returns the extended frame itself, which FilterLastArgument casts back to Frame.
		/// </summary>
		public Flowable BindLastArgument (Sexp exp, Frame cframe, Environment env, Globals globals) {
	cframe = cframe.addBinding(new Binding(xxxx.z1891, (Flowable)exp));

return cframe;
}
		/// <summary>
		/// Keeps or drops the frame by the same rules as FilterLastArgument, using
		/// CheckSecondArgument and label 1 for results that have several values.
		/// </summary>
		public Flowable FilterSecondArgument (Flowable matchresult, Environment env, Globals globals) {
	if (matchresult == KStream.theEmptyStream)
return KStream.theEmptyStream;
else {
Flowable result=null;
result = CheckSecondArgument(env.adjoin((Frame)matchresult)
, globals);
if (result == KStream.theEmptyStream)
result = KStream.theEmptyStream;
else if (result.isSingletonStream())
if (result != Globals.FALSE)
result = matchresult;
else
result = KStream.theEmptyStream;
else result = result.flatmap(new GenericInternalFunction(this, 1, new Object[]{matchresult}));
return result;
}
}
		/// <summary>
		/// Applies m878 to the value bound to m440 and to the result of applying z1879 to a
		/// one-element list holding xxxxx.m880.
		/// </summary>
		public Flowable CheckSecondArgument (Environment env, Globals globals) {
	 return env.lookupVariable(xxxx.m878).apply(env.lookupVariable(xxxx.m440).cross(((InternalFunction)(Compound.consFunc)),env.lookupVariable(xxxx.z1879).apply(
((Sexp)(xxxxx.m880)).cross(((InternalFunction)(Compound.consFunc)),Compound.nil), null, globals).cross(((InternalFunction)(Compound.consFunc)),Compound.nil)), null, globals);
}
		public Flowable BindSecondArgument (Sexp exp, Frame cframe, Environment env, Globals globals) {
	cframe = cframe.addBinding(new Binding(xxxx.m440, (Flowable)exp));

return cframe;
}
		/// <summary>
		/// Keeps or drops the frame by the same rules as FilterLastArgument, using
		/// CheckFirstArgument and label 0 for results that have several values.
		/// </summary>
		public Flowable FilterFirstArgument (Flowable matchresult, Environment env, Globals globals) {
	if (matchresult == KStream.theEmptyStream)
return KStream.theEmptyStream;
else {
Flowable result=null;
result = CheckFirstArgument(env.adjoin((Frame)matchresult)
, globals);
if (result == KStream.theEmptyStream)
result = KStream.theEmptyStream;
else if (result.isSingletonStream())
if (result != Globals.FALSE)
result = matchresult;
else
result = KStream.theEmptyStream;
else result = result.flatmap(new GenericInternalFunction(this, 0, new Object[]{matchresult}));
return result;
}
}
		/// <summary>
		/// Same form as CheckSecondArgument, but it tests the value bound to z1439 against z1879
		/// applied to xxxxx.z14881.
		/// </summary>
		public Flowable CheckFirstArgument (Environment env, Globals globals) {
	 return env.lookupVariable(xxxx.m878).apply(env.lookupVariable(xxxx.z1439).cross(((InternalFunction)(Compound.consFunc)),env.lookupVariable(xxxx.z1879).apply(
((Sexp)(xxxxx.z14881)).cross(((InternalFunction)(Compound.consFunc)),Compound.nil), null, globals).cross(((InternalFunction)(Compound.consFunc)),Compound.nil)), null, globals);
}
		public Flowable BindFirstArgument (Sexp exp, Frame cframe, Environment env, Globals globals) {
	cframe = cframe.addBinding(new Binding(xxxx.z1439, (Flowable)exp));

return cframe;
}
	
		/// <summary>
		/// Runs a continuation by label. Here state is the array stored when the
		/// GenericInternalFunction was built, and arg is the stream element being mapped.
		/// </summary>
		public override Flowable call(int label, object[] state,Sexp arg) {
			Flowable _result=null;
			switch(label)
			{
				case 0:
					// Filter labels hold the candidate frame in state[0]. They return that frame
					// when the test result is anything other than FALSE, and the empty stream
					// otherwise.
					if(arg !=Globals.FALSE)/*	ifmethod	*/
					_result=((Flowable)state[0]);
					else/*	else	*/
					_result=KStream.theEmptyStream;
					break;
				case 1:
					if(arg !=Globals.FALSE)/*	ifmethod	*/
					_result=((Flowable)state[0]);
					else/*	else	*/
					_result=KStream.theEmptyStream;
					break;
				case 2:
					if(arg !=Globals.FALSE)/*	ifmethod	*/
					_result=((Flowable)state[0]);
					else/*	else	*/
					_result=KStream.theEmptyStream;
					break;
				case 3:
					// state holds the rest of the list, the environment and the globals, in that
					// order, and arg is a frame that passed the previous test.
					_result=MatchLastArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 4:
					_result=MatchSecondArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 5:
					if(arg !=Globals.FALSE)/*	ifmethod	*/
					_result=((Flowable)state[0]);
					else/*	else	*/
					_result=KStream.theEmptyStream;
					break;
				case 6:
					if(arg !=Globals.FALSE)/*	ifmethod	*/
					_result=((Flowable)state[0]);
					else/*	else	*/
					_result=KStream.theEmptyStream;
					break;
				case 7:
					// Cases 7, 12, 13, 16 and 19 use the same state layout as cases 3 and 4 and
					// pass the frame to the named method.
					_result=m4904((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 8:
					if(arg !=Globals.FALSE)/*	ifmethod	*/
					_result=((Flowable)state[0]);
					else/*	else	*/
					_result=KStream.theEmptyStream;
					break;
				case 9:
					if(arg !=Globals.FALSE)/*	ifmethod	*/
					_result=((Flowable)state[0]);
					else/*	else	*/
					_result=KStream.theEmptyStream;
					break;
				case 10:
					if(arg !=Globals.FALSE)/*	ifmethod	*/
					_result=((Flowable)state[0]);
					else/*	else	*/
					_result=KStream.theEmptyStream;
					break;
				case 11:
					if(arg !=Globals.FALSE)/*	ifmethod	*/
					_result=((Flowable)state[0]);
					else/*	else	*/
					_result=KStream.theEmptyStream;
					break;
				case 12:
					// Like case 7, this passes the saved list, the frame, the environment and the
					// globals on to z14929.
					_result=z14929((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 13:
					_result=z14923((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 14:
					if(arg !=Globals.FALSE)/*	ifmethod	*/
					_result=((Flowable)state[0]);
					else/*	else	*/
					_result=KStream.theEmptyStream;
					break;
				case 15:
					if(arg !=Globals.FALSE)/*	ifmethod	*/
					_result=((Flowable)state[0]);
					else/*	else	*/
					_result=KStream.theEmptyStream;
					break;
				case 16:
					_result=z14941((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 17:
					if(arg !=Globals.FALSE)/*	ifmethod	*/
					_result=((Flowable)state[0]);
					else/*	else	*/
					_result=KStream.theEmptyStream;
					break;
				case 18:
					if(arg !=Globals.FALSE)/*	ifmethod	*/
					_result=((Flowable)state[0]);
					else/*	else	*/
					_result=KStream.theEmptyStream;
					break;
				case 19:
					_result=z14953((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 20:
					if(arg !=Globals.FALSE)/*	ifmethod	*/
					_result=((Flowable)state[0]);
					else/*	else	*/
					_result=KStream.theEmptyStream;
					break;
			}
			// Any label not listed leaves _result null.
			return _result;
		}
		/// <summary>
		/// Dispatches by label in numbered pairs. Each odd label from 25 to 37 calls a method with
		/// env and globals, and the even label that follows it looks up z1399.
		/// </summary>
		public override Flowable ifmethod (int label, Environment env, Globals globals) {
			Flowable _result=null;
			switch(label)
			{
				case 37:
					_result=z14971(env,globals);
					break;
				case 38:
					// Every even label returns the current value of z1399 in env.
					_result=env.lookupVariable(xxxx.z1399);
					break;
				case 35:
					_result=m4964(env,globals);
					break;
				case 36:
					_result=env.lookupVariable(xxxx.z1399);
					break;
				case 33:
					_result=m4952(env,globals);
					break;
				case 34:
					_result=env.lookupVariable(xxxx.z1399);
					break;
				case 31:
					_result=m4940(env,globals);
					break;
				case 32:
					_result=env.lookupVariable(xxxx.z1399);
					break;
				case 29:
					_result=m4922(env,globals);
					break;
				case 30:
					_result=env.lookupVariable(xxxx.z1399);
					break;
				case 27:
					_result=z14915(env,globals);
					break;
				case 28:
					_result=env.lookupVariable(xxxx.z1399);
					break;
				case 25:
					_result=z14897(env,globals);
					break;
				case 26:
					_result=env.lookupVariable(xxxx.z1399);
					break;
			}
			// Labels outside 25 to 38 return null.
			return _result;
		}
		#endregion
	}

}
