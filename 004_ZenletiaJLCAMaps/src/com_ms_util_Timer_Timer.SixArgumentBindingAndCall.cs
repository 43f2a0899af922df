/*
 * Matches an expression against a six-argument pattern and records each argument as a binding in a
 * frame, giving back either the extended frame or KStream.theEmptyStream when the expression does
 * not fit. m8182 checks the expression's head against xxxx.m5640 and hands the remaining list to
 * z18181, which binds its six elements in a fixed order; m8186 adds a single binding instead. call
 * is a label-keyed dispatcher: some labels turn a boolean-like argument into a stored result or
 * the empty stream, and others resume a matching method, rebuilding its arguments from a state
 * array whose slots 0, 1 and 2 hold the expression, environment and globals, with the frame
 * supplied as arg.
 */
using  Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace  Zenletia.JLCA.Maps
{	using  Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using  Zenletia.Kablok.Runtime.evaluator;
    using  Zenletia.Kablok.Runtime.evaluator.environments;
    using  Zenletia.Kablok.Runtime.evaluator.streams;
	using  Zenletia.Kablok.Runtime.matcher;
	using  Zenletia.Kablok.Runtime.parser.sexpressions;
	using  xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx;
	public partial class  com_ms_util_Timer_Timer : ClosureAtom{

        /// <summary>
        /// Binds the whole expression, not a part of it, under xxxx.m5636 and returns the frame
        /// that addBinding produced, so the caller receives the frame holding that binding rather
        /// than the one it passed in.
        /// </summary>
        public Flowable m8186(Sexp exp, Frame cframe, Environment env, Globals globals){
             // The cast to Flowable means exp must also be a Flowable at run time; any other Sexp
             // makes the cast throw InvalidCastException.
             cframe = cframe.addBinding(new Binding(xxxx.m5636, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// The result is either the frame returned by z18181 or the empty stream, so callers must
        /// handle both kinds of Flowable.
        /// </summary>
        public Flowable m8182( Sexp exp, Frame cframe, Environment env, Globals globals){
			// wfeFunctorCheckExpression returns null when the expression is rejected, and the
			// assignment replaces exp with its non-null result before the cast to Compound; cdr
			// then drops the head, leaving only the argument list for z18181.
			if((exp = WfeHelper.wfeFunctorCheckExpression( exp, xxxx.m5640))!=null)
               return z18181((( Compound )exp).cdr, cframe, env, globals);
            // A rejected expression yields the empty stream instead of null, so a failed match can
            // be treated like any other Flowable result.
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds exactly six arguments; a list of any other length produces no bindings and gives
        /// back the empty stream.
        /// </summary>
        public Flowable z18181(Compound exp, Frame cframe, Environment env, Globals globals){
            // Checking the length before reading any car ensures all six car reads and the cdr
            // steps stay within the list.
            if(exp.Length()== 6){
				// Each line reads car before it advances exp with cdr, so the first element goes
				// to xxxx.m5632 and every later line binds the next element; reordering the two
				// statements would shift every binding by one position.
				cframe = cframe.addBinding(new Binding(xxxx.m5632, (Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m5636, (Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z15637, (Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z15655, (Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m5656, (Flowable)exp.car)); exp = exp.cdr;
				// For the list (a b c d e f), a is bound under m5632, b under m5636, c under
				// z15637, d under z15655, e under m5656, and f here under z15833.
				cframe = cframe.addBinding(new Binding(xxxx.z15833, (Flowable)exp.car)); exp = exp.cdr;
                // Each addBinding result replaced cframe, so the returned frame holds all six
                // bindings, built on top of the frame passed in.
                return cframe;
            }else 
                return KStream.theEmptyStream;
        }

	      /// <summary>
	      /// label chooses the continuation, state holds the values that continuation saved, and
	      /// arg is either a test value or a frame, depending on the label.
	      /// </summary>
	      public override Flowable call(int label, object[] state, Sexp arg) {
Flowable flowable = null;
	     // Only labels 0 through 69 are handled; any other label skips every case and the method
	     // returns null.
	     switch(label){
	     case 0:
		 // Guard labels test arg by reference against Globals.FALSE: any other value passes on the
		 // Flowable saved in state[0], while FALSE stops at once with the empty stream.
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 // The break leaves the switch, so the chosen Flowable reaches the single return at the
		 // end of the method.
		 break;
	     case 1:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 2:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 3:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 4:
		 // Resume labels expect state[0] to be a Compound, state[1] an Environment and state[2]
		 // Globals, with arg a Frame; a state array laid out any other way makes these casts throw
		 // InvalidCastException.
		 flowable = z18195((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 5:
		 flowable = z18189((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 6:
		 flowable = z18183((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 7:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 8:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 9:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 10:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 11:
		 flowable = m8218((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 12:
		 flowable = z18213((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 13:
		 flowable = m8208((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 14:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 15:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 16:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 17:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 18:
		 flowable = z18239((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 19:
		 flowable = m8234((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 20:
		 flowable = z18229((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 21:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 22:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 23:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 24:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 25:
		 flowable = m8260((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 26:
		 flowable = z18255((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 27:
		 flowable = m8250((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 28:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 29:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 30:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 31:
		 flowable = m8276((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 32:
		 flowable = z18271((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 33:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 34:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 35:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 36:
		 flowable = m8292((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 37:
		 flowable = z18287((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 38:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 39:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 40:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 41:
		 flowable = m8308((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 42:
		 flowable = z18303((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 43:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 44:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 45:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 46:
		 flowable = m8324((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 47:
		 flowable = z18319((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 48:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 49:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 50:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 51:
		 flowable = m8340((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 52:
		 flowable = z18335((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 53:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 54:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 55:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 56:
		 flowable = m8356((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 57:
		 flowable = z18351((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 58:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 59:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 60:
		 // Labels 58 to 60 and later groups have two guard labels before each resume label, while
		 // labels 0 to 6 have four guards and three resume calls, so the pattern of cases varies
		 // from group to group and must be read case by case.
		 flowable = z18367((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 61:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 62:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 63:
		 flowable = m8378((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 64:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 65:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 66:
		 flowable = m8390((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     case 67:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 68:
		 if(arg != Globals.FALSE) 
		     flowable = (Flowable) state[0];
		 else 
		     return KStream.theEmptyStream;
		 break;
	     case 69:
		 // Label 69 is the last label handled, and it resumes through z18401 with the same state
		 // layout as the other resume labels.
		 flowable = z18401((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		 break;
	     }
	      // Guard failures have already returned the empty stream, so this returns either a
	      // guard's saved Flowable, a resume call's result, or null for a label that was not
	      // handled.
	      return flowable;
	  }
	}
}
