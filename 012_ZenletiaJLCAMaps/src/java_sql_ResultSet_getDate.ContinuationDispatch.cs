/*
 * Matches expressions and records parts of them as bindings in a frame, and resumes suspended
 * match steps by numeric label. A matcher method checks the functor with
 * WfeHelper.wfeFunctorCheckExpression and passes the argument list to a two-argument binder, which
 * adds one binding per argument. A frame returned as a Flowable means success, and
 * KStream.theEmptyStream means no match. The call override receives each step's result as arg plus
 * its saved state array, and either forwards a saved value after a test or runs the next step.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
  public partial class java_sql_ResultSet_getDate : ClosureAtom
  {

    /// <summary>
    /// Binds the whole expression, unchecked, under xxxx.z177679 and returns the extended frame, so
    /// this step never fails for any input.
    /// </summary>
    public Flowable z178055(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // The cast to Flowable assumes every Sexp given here is also a Flowable; anything else
      // throws InvalidCastException instead of failing the match.
      cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, (Flowable)exp));
      return cframe;
    }

    /// <summary>
    /// Checks the functor first, then binds the arguments; the outcome is either the frame from
    /// z178051 or the empty stream.
    /// </summary>
    public Flowable m78052(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // exp is overwritten with the checker's result, and null means the functor did not match
      // xxxx.m77416.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null)
      {
        // Taking cdr drops the functor, so z178051 sees only the argument list. The cast to
        // Compound relies on a non-null checked result being a compound.
        return z178051(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else
      {
        // The empty stream means zero solutions, so the caller drops this branch rather than
        // getting an error.
        return KStream.theEmptyStream;
      } // endmatch
    }

    /// <summary>
    /// Binds a list of exactly two arguments in order, the first under xxxx.m77412 and the second
    /// under xxxx.z177413.
    /// </summary>
    public Flowable z178051(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Arity gate: a list of two elements binds both, while a list of one or three elements binds
      // nothing and returns the empty stream.
      if (exp.Length() == 2)
      {
        // Each addBinding result is assigned back to cframe, so the second binding is added to the
        // frame that already holds the first.
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, (Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, (Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      } // endmatch
    }

    /// <summary>
    /// Continuation entry point: label picks the suspended step, state holds the values saved for
    /// it, and arg is the result just produced.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      // Stays null when label falls outside 0 to 33, so an unknown label returns null rather than
      // the empty stream.
      Flowable z_r = null;
      switch (label)
      {
        // Guard label: a test result of Globals.FALSE ends the branch with the empty stream, and
        // any other value passes on the Flowable saved in state[0].
        case 0:
          // This is a reference comparison, so only the exact Globals.FALSE object fails the
          // guard; any other object, even an equal-looking one, passes.
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 1:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 2:
          // Resume label: state[0] is the remaining expression, state[1] the environment and
          // state[2] the globals, while arg is the frame produced by the previous step. Changing
          // that state layout breaks every resume case.
          z_r = z178053((Compound)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 3:
          // Same layout as label 2, handing the frame on to a different next step.
          z_r = m78050((Compound)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 4:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 5:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 6:
          z_r = z178067((Compound)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 7:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 8:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 9:
          z_r = z178081((Compound)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 10:
          z_r = m78078((Compound)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 11:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 12:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 13:
          z_r = z178095((Compound)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 14:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 15:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 16:
          z_r = z178109((Compound)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 17:
          z_r = m78106((Compound)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 18:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 19:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 20:
          z_r = z178121((Compound)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 21:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 22:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 23:
          z_r = z178135((Compound)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 24:
          z_r = m78132((Compound)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 25:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 26:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 27:
          z_r = z178147((Compound)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 28:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 29:
          z_r = m78158((Compound)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 30:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 31:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 32:
          z_r = z178173((Compound)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 33:
          if ((object)arg != (object)Globals.FALSE)
          {
            z_r = (Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
      }
      // Reached only by labels that did not return early, which gives the guard's saved value, the
      // resumed step's result, or null.
      return z_r;
    }
  }

}
