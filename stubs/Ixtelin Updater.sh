#!/bin/sh
# Stand-in for the Ixtelin updater that IxtelinStart starts; the real one can't be had here.
echo "Ixtelin Updater ran (arguments: $*)"
