/*
 * Declares a node contract that converts between double values and state indices, and that can
 * look up a quantile.
 */
namespace HAPI {

public interface NumericDiscreteNode {

  int GetStateIndex(double value);
  double GetStateValue(uint s);
  void SetStateValue(uint s, double v);
  double GetQuantile(double probability);
}

}
